/*
 * Result of GetMasterProjectById: the master project and its linked subprojects.
 */
namespace Misazo.MeldeVan.Application.MasterProject.Query;

using Misazo.MeldeVan.Domain.Entities;

public class MasterProject
{
    public Project Project { get; init; }
    public List<Project> SubProjects { get; init; }
}
