/*
 * Project states with implicit values 0 to 5, each written by name. Active is the declared
 * default, and Deleted is 5.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models.Enums;

[DefaultValue(Active)]
public enum ProjectStatus
{
    [JsonStringEnumMemberName(nameof(Active))]
    Active,

    [JsonStringEnumMemberName(nameof(Closed))]
    Closed,

    [JsonStringEnumMemberName(nameof(Draft))]
    Draft,

    [JsonStringEnumMemberName(nameof(NotConnected))]
    NotConnected,

    [JsonStringEnumMemberName(nameof(ActiveCollaboration))]
    ActiveCollaboration,

    [JsonStringEnumMemberName(nameof(Deleted))]
    Deleted,
}
