using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models;

/// <summary>
/// A measuring point of a post; its measurements hang on the derived MeasurementItem.
/// </summary>
public class MeasurementItemBase
{
    [JsonPropertyName("id")]
    public string? Id { get; set; }

    [JsonPropertyName("name")]
    public string? Name { get; set; }
}
