/*
 * Fields shared by every project response; the create, get, list and update responses inherit them
 * unchanged.
 */
using System;
using System.Text.Json.Serialization;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Endpoints.Project.Models;
internal abstract class ProjectResponse
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
    public string? Number { get; set; }
    public DateTime CreatedDate { get; set; }
    public DateTime ModifiedDate { get; set; }
    public string? Currency { get; set; }
    public string? OfferNumber { get; set; }

    /// <summary>
    /// Status is written to JSON through DeclaredEnumNameConverter instead of the serializer's
    /// default enum handling.
    /// </summary>
    [JsonConverter(typeof(DeclaredEnumNameConverter<ProjectStatus>))]
    public ProjectStatus Status { get; set; }
}
