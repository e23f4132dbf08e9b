/*
 * Reads the JSON settings for one part: its enum type, a name, a numeric flag, length limits, a
 * string of illegal characters and the optional separators placed before and after it.
 */
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class PostNumberPart
{
    [JsonPropertyName("type")]
    public PostNumberPartCodeType Type { get; set; }

    [JsonPropertyName("name")]
    public string? Name { get; set; }

    [JsonPropertyName("numeric")]
    public bool Numeric { get; set; }

    /// <summary>
    /// MinLength and MaxLength are bytes, so a JSON number outside 0 to 255 makes deserialization
    /// throw.
    /// </summary>
    [JsonPropertyName("minLength")]
    public byte MinLength { get; set; }

    [JsonPropertyName("maxLength")]
    public byte MaxLength { get; set; }

    [JsonPropertyName("illegalCharacters")]
    public string? IllegalCharacters { get; set; }

    [JsonPropertyName("separatorBefore")]
    public string? SeparatorBefore { get; set; }

    [JsonPropertyName("separatorAfter")]
    public string? SeparatorAfter { get; set; }
}
