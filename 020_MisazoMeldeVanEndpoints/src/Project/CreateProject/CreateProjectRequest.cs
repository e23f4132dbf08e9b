/*
 * Create input: the acting user's id, the project's Name and Number, which the mapper trims, and
 * the flag that picks an absolute or relative Location.
 */
using System;

namespace Misazo.MeldeVan.Endpoints.Project.CreateProject;

internal sealed class CreateProjectRequest
{
    public Guid UserId { get; set; }

    public string? Name { get; set; }

    public string? Number { get; set; }

    /// <summary>
    /// Change the behavior of <c>LinkGenerator</c> and build an absolute URL that will
    /// contain the base URI used in the request. Otherwise, only the path within is returned.
    /// </summary>   
    public bool GenerateAbsoluteUrl { get; set; }
}
