/*
 * Update response, carrying the shared ProjectResponse fields and adding nothing.
 */
using Misazo.MeldeVan.Endpoints.Project.Models;

namespace Misazo.MeldeVan.Endpoints.Project.UpdateProject;

internal sealed class UpdateProjectResponse : ProjectResponse
{
}
