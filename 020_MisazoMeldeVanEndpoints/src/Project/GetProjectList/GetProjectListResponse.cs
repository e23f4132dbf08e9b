/*
 * List item, carrying the shared ProjectResponse fields and adding nothing.
 */
using Misazo.MeldeVan.Endpoints.Project.Models;

namespace Misazo.MeldeVan.Endpoints.Project.GetProjectList;

internal sealed class GetProjectListResponse : ProjectResponse
{
}
