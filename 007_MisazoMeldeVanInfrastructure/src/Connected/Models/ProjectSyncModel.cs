/*
 * Same binding for a connected-service project: a SyncModel over ProjectSyncInfo with no behaviour
 * of its own.
 */
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Connected.Projects.Models;
using Misazo.MeldeVan.Json;
using Project = Misazo.MeldeVan.Connected.Projects.Models.Project;

namespace Misazo.MeldeVan.Infrastructure.Connected.Models;

public class ProjectSyncModel : SyncModel<Project, ProjectSyncInfo>
{
    public ProjectSyncModel(Project project, ProjectSyncInfo syncInfo, IJsonSerializer jsonSerializer) :
        base(project, syncInfo, jsonSerializer) { }
}
