/*
 * Looks up one project and works out which Gemini connection applies to it. A subproject takes its
 * master's connection, and any other project takes its own. A new database context is created for
 * each call and disposed when the call ends. The query loads only the fields the result needs.
 */
namespace Misazo.MeldeVan.Infrastructure.Connected;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;

using Microsoft.EntityFrameworkCore;

public class GeminiProjectResolver(IApplicationDbContextFactory dbContextFactory) : IGeminiProjectResolver
{
    public async Task<ConnectedProject> ResolveAsync(Guid projectId, CancellationToken ct = default)
    {
        await using IApplicationDbContext dbContext = await dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);

        // SingleAsync throws if no project has this id. Master holds the first subproject link
        // found, or null when the project has none. IsMaster is true when at least one project
        // lists this project as its master.
        var data = await dbContext.Project
            .Where(p => p.Id == projectId)
            .Select(p => new
            {
                Id = p.Id,
                GeminiConnectedProjectId = p.GeminiConnectedProjectId,
                GeminiConnectedProjectStatus = p.GeminiConnectedProjectStatus,
                Master = p.LinkedProjectSubproject.Select(lp => new
                {
                    MasterProjectId = lp.MasterProjectId,
                    GeminiConnectedProjectId = lp.MasterProject.GeminiConnectedProjectId,
                    GeminiConnectedProjectStatus = lp.MasterProject.GeminiConnectedProjectStatus
                }).FirstOrDefault(),
                IsMaster = p.LinkedProjectMasterProject.Any(),
                ProjectNumber = p.ProjectNumber,
            })
            .SingleAsync(ct).ConfigureAwait(false);

        // A missing Gemini id falls back to the project's own id. For example, subproject A with
        // master B, where B has no Gemini id, gives master B and connected id B. With a master
        // present, IsMasterProject is false even if other projects link to A.
        return data.Master is not null
            ? new ConnectedProject(
                data.Id,
                data.Master.MasterProjectId,
                data.Master.GeminiConnectedProjectId ?? data.Master.MasterProjectId,
                data.Master.GeminiConnectedProjectStatus,
                IsMasterProject: false,
                HasMasterProject: true,
                data.ProjectNumber)
            : new ConnectedProject(
                data.Id,
                data.Id,
                data.GeminiConnectedProjectId ?? data.Id,
                data.GeminiConnectedProjectStatus,
                data.IsMaster,
                HasMasterProject: false,
                data.ProjectNumber);
    }
}
