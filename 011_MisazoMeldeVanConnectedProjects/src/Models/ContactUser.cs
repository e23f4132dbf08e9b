/*
 * Maps two optional JSON strings, displayName and email, and either may be null.
 */
using System.Text.Json.Serialization;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class ContactUser
{
    [JsonPropertyName("displayName")]
    public string? DisplayName { get; set; }

    [JsonPropertyName("email")]
    public string? Email { get; set; }
}
