/*
 * Carries a single ProjectStatus under the JSON property "status" as a one-field object.
 */
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;

namespace Misazo.MeldeVan.Connected.Projects.Models;

public class ProjectStatusModel
{
    [JsonPropertyName("status")]
    public ProjectStatus Status { get; set; }
}
