/*
 * Measurement states with implicit values 0 to 3. Each is written under its own name, and Proposed
 * is the declared default.
 */
using System.ComponentModel;
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Common;

namespace Misazo.MeldeVan.Connected.Projects.Models.Enums;

[DefaultValue(Proposed)]
public enum MeasurementStatus
{
    [JsonStringEnumMemberName(nameof(Proposed))]
    Proposed,

    [JsonStringEnumMemberName(nameof(QualityAssured))]
    QualityAssured,

    [JsonStringEnumMemberName(nameof(QualityUndetermined))]
    QualityUndetermined,

    [JsonStringEnumMemberName(nameof(Invoiced))]
    Invoiced,
}
