/*
 * Post states with implicit values 0 to 2, each written by name, with Active as the declared
 * default.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models.Enums;

[DefaultValue(Active)]
public enum PostStatus
{
    [JsonStringEnumMemberName(nameof(Active))]
    Active,

    [JsonStringEnumMemberName(nameof(Closed))]
    Closed,

    [JsonStringEnumMemberName(nameof(Deleted))]
    Deleted,
}
