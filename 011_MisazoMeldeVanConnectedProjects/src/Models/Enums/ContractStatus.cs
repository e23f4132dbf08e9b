/*
 * Lists contract states as JSON strings. Locked is an alias of Closed, so it has the same value
 * and is written as "Closed".
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models.Enums;

[DefaultValue(Active)]
public enum ContractStatus
{
    [JsonStringEnumMemberName(nameof(Active))]
    Active,

    [JsonStringEnumMemberName(nameof(Closed))]
    Closed,

    [JsonStringEnumMemberName(nameof(NotConnected))]
    NotConnected,

    [JsonStringEnumMemberName(nameof(ActiveCollaboration))]
    ActiveCollaboration,

    [JsonStringEnumMemberName(nameof(Closed))]
    Locked = Closed,
}
