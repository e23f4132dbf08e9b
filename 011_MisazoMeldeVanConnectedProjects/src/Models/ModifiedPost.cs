/*
 * Maps the JSON fields id, contractId and modified, and System.Text.Json reads modified as an ISO
 * 8601 DateTime.
 */
using System;
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class ModifiedPost
{
    [JsonPropertyName("id")]
    public string Id { get; set; }

    [JsonPropertyName("contractId")]
    public string ContractId { get; set; }

    [JsonPropertyName("modified")]
    public DateTime Modified { get; set; }
}
