/*
 * Maps the strings id, name and projectNumber from JSON and keeps geoJsonBoundary unparsed.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class ProjectBase
{
    [JsonPropertyName("id")]
    public string Id { get; set; }

    [JsonPropertyName("name")]
    public string Name { get; set; }

    [JsonPropertyName("projectNumber")]
    public string ProjectNumber { get; set; }

    /// <summary>
    /// Stored as a raw JsonElement and left null when the field is absent.
    /// </summary>
    [JsonPropertyName("geoJsonBoundary")]
    public JsonElement? GeoJsonBoundary { get; set; }
}
