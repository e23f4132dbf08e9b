/*
 * Create response, carrying the shared ProjectResponse fields and adding none.
 */
using Misazo.MeldeVan.Endpoints.Project.Models;

namespace Misazo.MeldeVan.Endpoints.Project.CreateProject;

internal sealed class CreateProjectResponse : ProjectResponse
{
}
