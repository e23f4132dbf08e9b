/*
 * A recursive JSON node in which each entry holds a type, a code and a name plus children of the
 * same class, forming a tree.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class PostNumberPartCode
{
    [JsonPropertyName("type")]
    public PostNumberPartCodeType Type { get; set; }

    [JsonPropertyName("code")]
    public string? Code { get; set; }

    [JsonPropertyName("name")]
    public string? Name { get; set; }

    /// <summary>
    /// Starts as an empty collection, so a missing postPartCodes field leaves it empty instead of
    /// null.
    /// </summary>
    [JsonPropertyName("postPartCodes")]
    public ICollection<PostNumberPartCode> PostPartCodes { get; set; } = [];
}
