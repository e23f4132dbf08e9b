/*
 * Measurement kinds for JSON. Three aliases reuse the first three values and are written under the
 * names they alias. For example, DailyValue equals Differential (0) and is written as
 * "Differential".
 */
using System.ComponentModel;
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Common;

namespace Misazo.MeldeVan.Connected.Projects.Models.Enums;

[DefaultValue(Differential)]
public enum MeasurementType
{
    [JsonStringEnumMemberName(nameof(Differential))]
    Differential,

    [JsonStringEnumMemberName(nameof(CalculatedDifferential))]
    CalculatedDifferential,

    [JsonStringEnumMemberName(nameof(Total))]
    Total,

    [JsonStringEnumMemberName(nameof(Total))]
    AccumulatedValue = Total,

    [JsonStringEnumMemberName(nameof(Differential))]
    DailyValue = Differential,

    [JsonStringEnumMemberName(nameof(CalculatedDifferential))]
    MinMaxWithTimeStamp = CalculatedDifferential,

    /// <summary>
    /// Budget and Additional have explicit values 6 and 7, so no member holds 3, 4 or 5.
    /// </summary>
    [JsonStringEnumMemberName(nameof(Budget))]
    Budget = 6,

    [JsonStringEnumMemberName(nameof(Additional))]
    Additional = 7,
}
