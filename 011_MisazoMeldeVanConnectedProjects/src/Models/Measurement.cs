/*
 * Maps one recorded measurement to its JSON form, linking it by string ids to a post, a contract
 * and optionally another measurement. Attachments and comments start as empty collections, and the
 * two ShouldSerialize methods report whether each holds anything.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class Measurement
{
    [JsonPropertyName("id")]    
    public string? Id { get; set; }

    [JsonPropertyName("postId")]
    public string? PostId { get; set; }

    /// <summary>
    /// Decimal, so a missing "quantity" reads as 0 rather than null.
    /// </summary>
    [JsonPropertyName("quantity")]
    public decimal Quantity { get; set; }

    [JsonPropertyName("description")]
    public string? Description { get; set; }

    [JsonPropertyName("dateCreated")]
    public DateTime? DateCreated { get; set; }

    [JsonPropertyName("dateModified")]
    public DateTime? DateModified { get; set; }

    /// <summary>
    /// Plain int, so an absent value cannot be told apart from invoice number 0.
    /// </summary>
    [JsonPropertyName("invoiceNumber")]
    public int InvoiceNumber { get; set; }

    [JsonPropertyName("creator")]
    public string? Creator { get; set; }

    [JsonPropertyName("status")]
    public MeasurementStatus Status { get; set; }

    [JsonPropertyName("geoJsonLocation")]
    public string? GeoJsonLocation { get; set; }

    [JsonPropertyName("ownerUniqueId")]
    public string? OwnerUniqueId { get; set; }

    [JsonPropertyName("contractId")]
    public string? ContractId { get; set; }

    [JsonPropertyName("type")]
    public MeasurementType Type { get; set; }

    [JsonPropertyName("relatedMeasurementId")]
    public string? RelatedMeasurementId { get; set; }

    public bool ShouldSerializeAttachments()
    {
        // False for null or empty; the initialiser below keeps it non-null unless null is
        // assigned.
        return Attachments is not null && Attachments.Count != 0;
    }

    public bool ShouldSerializeComments()
    {
        // Same rule as for attachments.
        return Comments is not null && Comments.Count != 0;
    }

    [JsonPropertyName("attachments")]
    public ICollection<Attachment> Attachments { get; set; } = [];

    [JsonPropertyName("comments")]
    public ICollection<Comment> Comments { get; set; } = [];
}
