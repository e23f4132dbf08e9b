/*
 * Maps a contract post to JSON: its number, texts, work code, unit and quantities, plus its
 * measurement items and post-number part codes. Identifiers, timestamps, accumulated and last
 * quantities, the favourite flag and the measurement items carry CompareIgnore, while the
 * descriptive fields, unit, contract quantity and part codes do not. Both collections start empty,
 * and their ShouldSerialize methods report whether each holds entries.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Common;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class Post
{
    [CompareIgnore]
    [JsonPropertyName("id")]
    public string? Id { get; set; }

    [JsonPropertyName("postNumber")]
    public string? PostNumber { get; set; }

    [JsonPropertyName("title")]
    public string? Title { get; set; }

    [JsonPropertyName("description")]
    public string? Description { get; set; }

    [JsonPropertyName("internalNote")]
    public string? InternalNote { get; set; }

    [CompareIgnore]
    [JsonPropertyName("dateCreated")]
    public DateTime? DateCreated { get; set; }

    [CompareIgnore]
    [JsonPropertyName("dateModified")]
    public DateTime? DateModified { get; set; }
    
    [JsonPropertyName("workCode")]
    public WorkCode? WorkCode { get; set; }

    [JsonPropertyName("unit")]
    public string? Unit { get; set; }

    /// <summary>
    /// Decimal with no nullability, so an absent "contractQuantity" reads as 0.
    /// </summary>
    [JsonPropertyName("contractQuantity")]
    public decimal ContractQuantity { get; set; }

    [CompareIgnore]
    [JsonPropertyName("accumulatedQuantity")]
    public decimal AccumulatedQuantity { get; set; }

    [CompareIgnore]
    [JsonPropertyName("lastQuantity")]
    public decimal LastQuantity { get; set; }

    [CompareIgnore]
    [JsonPropertyName("favorite")]
    public bool Favorite { get; set; }

    [CompareIgnore]
    [JsonPropertyName("ownerUniqueId")]
    public string? OwnerUniqueId { get; set; }

    [CompareIgnore]
    [JsonPropertyName("sharedUniqueId")]
    public string? SharedUniqueId { get; set; }

    [CompareIgnore]
    [JsonPropertyName("formId")]
    public string? FormId { get; set; }

    [CompareIgnore]
    [JsonPropertyName("idFromContract")]
    public string? IdFromContract { get; set; }

    public bool ShouldSerializeMeasurementItems()
    {
        // False when the collection is null or empty.
        return MeasurementItems is not null && MeasurementItems.Count != 0;
    }

    public bool ShouldSerializePostNumberParts()
    {
        return PostNumberParts is not null && PostNumberParts.Count != 0;
    }

    /// <summary>
    /// Unlike PostNumberParts, this collection carries CompareIgnore, though both are serialized
    /// under their JSON names.
    /// </summary>
    [CompareIgnore]
    [JsonPropertyName("measurementItems")]
    public ICollection<MeasurementItem> MeasurementItems { get; set; } = [];

    /// <summary>
    /// Initialised empty, so it stays non-null unless null is assigned or read from JSON.
    /// </summary>
    [JsonPropertyName("postNumberParts")]
    public ICollection<PostNumberPartCode> PostNumberParts { get; set; } = [];
}
