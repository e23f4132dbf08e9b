/*
 * Project standards whose JSON names are set explicitly and do not always match the member name.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models.Enums;

[DefaultValue(None)]
public enum ProjectStandard
{
    None = 0,

    [JsonStringEnumMemberName("NS8405")]
    Ns8405,

    /// <summary>
    /// Ns8406 is written as "NS8406_2009", not as "NS8406".
    /// </summary>
    [JsonStringEnumMemberName("NS8406_2009")]
    Ns8406,

    [JsonStringEnumMemberName("NS8407")]
    Ns8407,

    [JsonStringEnumMemberName("NS8415")]
    Ns8415,

    [JsonStringEnumMemberName("NS8416")]
    Ns8416,

    [JsonStringEnumMemberName("NS8417")]
    Ns8417,

    /// <summary>
    /// The NS_ members are aliases of the Ns members above. They share values 1 to 6 and are
    /// written with the same JSON strings.
    /// </summary>
    [JsonStringEnumMemberName("NS8405")]
    NS_2768 = Ns8405,

    [JsonStringEnumMemberName("NS8406_2009")]
    NS_3453_M = Ns8406,

    [JsonStringEnumMemberName("NS8407")]
    NS_3453 = Ns8407,

    [JsonStringEnumMemberName("NS8415")]
    NS_3420 = Ns8415,

    [JsonStringEnumMemberName("NS8416")]
    NS_3459_1 = Ns8416,

    [JsonStringEnumMemberName("NS8417")]
    NS_3459_2 = Ns8417,
}
