/*
 * Maps the JSON fields id and modified, and modified must parse as an ISO 8601 DateTime.
 */
using System;
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class ModifiedProject
{
    [JsonPropertyName("id")]
    public string Id { get; set; }

    [JsonPropertyName("modified")]
    public DateTime Modified { get; set; }
}
