/*
 * Extends the item base with accumulated and last quantities, an external id and its measurements;
 * all of these except Measurements carry CompareIgnore.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Common;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class MeasurementItem : MeasurementItemBase
{
    [CompareIgnore]
    [JsonPropertyName("accumulatedQuantity")]
    public decimal AccumulatedQuantity { get; set; }

    [CompareIgnore]
    [JsonPropertyName("lastQuantity")]
    public decimal LastQuantity { get; set; }
    
    [CompareIgnore]
    [JsonPropertyName("externalId")]
    public string? ExternalId { get; set; }

    public bool ShouldSerializeMeasurements()
    {
        // True only when the measurements collection is non-null and has at least one entry.
        return Measurements is not null && Measurements.Count != 0;
    }
    
    [JsonPropertyName("measurements")]
    public ICollection<Measurement> Measurements { get; set; } = [];
}
