/*
 * Route-bound input for a single project; Id matches the {id:guid} segment.
 */
using System;

namespace Misazo.MeldeVan.Endpoints.Project.GetProject;

internal sealed class GetProjectRequest
{
    #pragma warning disable CA1720 // Identifier contains type name
    public Guid Id { get; set; }
    #pragma warning restore CA1720 // Identifier contains type name
}
