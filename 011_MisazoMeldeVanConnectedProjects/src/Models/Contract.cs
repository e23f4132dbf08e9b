/*
 * Adds an optional related contract and post-number plan to the contract metadata.
 */
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class Contract : ContractMeta
{
    [CompareIgnore]
    [JsonPropertyName("relatedContract")]
    public RelatedContract? RelatedContract { get; set; }

    [JsonPropertyName("postNumberPlan")]
    public PostNumberPlan? PostNumberPlan { get; set; }
    
    public bool ShouldSerializePostNumberPlan()
    {
        // True only when a plan exists and both PartCodes and Parts are non-empty; one empty list
        // is enough for false.
        return PostNumberPlan is not null 
               && PostNumberPlan.PartCodes.Count != 0
               && PostNumberPlan.Parts.Count != 0;
    }
}
