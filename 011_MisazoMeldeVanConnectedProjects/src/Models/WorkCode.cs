/*
 * Maps three nullable strings, code, type and revision, and a JSON number in any of them makes
 * deserialization throw.
 */
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class WorkCode
{
    [JsonPropertyName("code")]
    public string? Code { get; set; }

    [JsonPropertyName("type")]
    public string? Type { get; set; }

    [JsonPropertyName("revision")]
    public string? Revision { get; set; }
}
