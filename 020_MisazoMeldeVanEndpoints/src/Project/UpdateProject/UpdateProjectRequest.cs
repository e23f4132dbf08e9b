/*
 * Update input: the route Id plus the values that replace the project's Name, Number, OfferNumber
 * and Status.
 */
using Misazo.MeldeVan.Domain.Enums;
using System;

namespace Misazo.MeldeVan.Endpoints.Project.UpdateProject;

internal sealed class UpdateProjectRequest
{
    public Guid Id { get; set; }
    public string? Name { get; set; }
    public string? Number { get; set; }
    public string? OfferNumber { get; set; }
    public ProjectStatus Status { get; set; }
}
