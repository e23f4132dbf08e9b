/*
 * Defines the contract fields that Contract builds on, each bound to a camelCase JSON property
 * name. Most carry CompareIgnore; only Name, Number, CustomerName and Standard do not. Two fields
 * are left out of written JSON when they hold their default value.
 */
using System;
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class ContractMeta
{
    [CompareIgnore]
    [JsonPropertyName("id")]
    public string? Id { get; set; }

    [JsonPropertyName("name")]
    public string? Name { get; set; }

    [CompareIgnore]
    [JsonPropertyName("prefix")]
    public string? Prefix { get; set; }

    [JsonPropertyName("number")]
    public string? Number { get; set; }

    [JsonPropertyName("customerName")]
    public string? CustomerName { get; set; }
    
    [CompareIgnore]
    [JsonPropertyName("isFinalized")]
    public bool IsFinalized { get; set; }

    [CompareIgnore]
    [JsonPropertyName("dateCreated")]
    public DateTime? DateCreated { get; set; }

    [CompareIgnore]
    [JsonPropertyName("dateModified")]
    public DateTime? DateModified { get; set; }

    [CompareIgnore]
    [JsonPropertyName("ownerUniqueId")]
    public string? OwnerUniqueId { get; set; }

    /// <summary>
    /// WhenWritingDefault leaves "standard" out of written JSON when the enum holds its default
    /// zero value; on reading, a missing field also yields that default.
    /// </summary>
    [JsonPropertyName("standard")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public ProjectStandard Standard { get; set; }

    [CompareIgnore]
    [JsonPropertyName("type")]
    public ContractType Type { get; set; }

    [CompareIgnore]
    [JsonPropertyName("status")]
    public ContractStatus Status { get; set; }
    
    /// <summary>
    /// Omitted from written JSON while false, so only a true value is sent.
    /// </summary>
    [CompareIgnore]
    [JsonPropertyName("isDefault")]
    [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingDefault)]
    public bool IsDefault { get; set; }

    [CompareIgnore]
    [JsonPropertyName("relatedContractId")]
    public string? RelatedContractId { get; set; }
}
