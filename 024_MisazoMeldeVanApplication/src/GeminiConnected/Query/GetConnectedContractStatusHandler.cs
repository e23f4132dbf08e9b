/*
 * Answers a MediatR request for connected contract status: when an addition id is supplied it
 * reads that addition and its project, otherwise it reads the requested project. Each path runs
 * one projected database query. It reports the first linked master project if one exists, and
 * otherwise the project itself. The reported id falls back to the local project id when no
 * connected id is stored.
 */
namespace Misazo.MeldeVan.Application.GeminiConnected.Query;

using System.Linq.Expressions;
using Abstractions.Data;
using Mapster;
using Microsoft.EntityFrameworkCore;
using Domain.Entities;
using Domain.Enums;
using MediatR;

public class GetConnectedContractStatusHandler : IRequestHandler<GetGeminiConnectedContractInfo,
    GeminiConnectedContractInfo>
{
    /// <summary>
    /// Set only by the constructor and used for both query paths.
    /// </summary>
    private IApplicationDbContext dbContext;

    public GetConnectedContractStatusHandler(IApplicationDbContext db)
    {
        dbContext = db;
    }

    public async Task<GeminiConnectedContractInfo> Handle(GetGeminiConnectedContractInfo request,
        CancellationToken cancellationToken)
    {
        // An addition id takes precedence, and request.ProjectId is then not consulted.
        if (request.AdditionId is not null)
        {
            // SingleAsync throws if no addition, or more than one, matches the id. The master
            // lookup takes only the first link row through FirstOrDefault, and it becomes null
            // when the project has no link.
            var additionProjectQuery = await dbContext.Addition
                .Where(c => c.Id == request.AdditionId.Value)
                .Select(c => new
                {
                    ProjectId = c.Project.Id,
                    c.Project.GeminiConnectedProjectId,
                    c.Project.GeminiConnectedProjectStatus,
                    c.GeminiConnectedContractStatus,
                    Master = c.Project.LinkedProjectSubproject.Select(lp => new
                    {
                        ProjectId = lp.MasterProject.Id,
                        lp.MasterProject.Name,
                        lp.MasterProject.Number,
                        lp.MasterProject.GeminiConnectedProjectId,
                        lp.MasterProject.GeminiConnectedProjectStatus
                    }).FirstOrDefault()
                })
                .SingleAsync(cancellationToken).ConfigureAwait(false);

            // Project id and project status come from the master when one exists, but contract
            // status always stays the addition's own. For example, a master with a null
            // GeminiConnectedProjectId and Id 7 yields id 7, plus its name and number as metadata.
            return additionProjectQuery.Master is null
                ? new GeminiConnectedContractInfo(
                    additionProjectQuery.GeminiConnectedProjectId ?? additionProjectQuery.ProjectId,
                    additionProjectQuery.GeminiConnectedProjectStatus,
                    additionProjectQuery.GeminiConnectedContractStatus,
                    null)
                : new GeminiConnectedContractInfo(
                    additionProjectQuery.Master.GeminiConnectedProjectId ?? additionProjectQuery.Master.ProjectId,
                    additionProjectQuery.Master.GeminiConnectedProjectStatus,
                    additionProjectQuery.GeminiConnectedContractStatus,
                    new MasterProjectMetadata(
                        additionProjectQuery.Master.Name,
                        additionProjectQuery.Master.Number));
        }

        // SingleAsync throws if no project, or more than one, matches the id.
        var projectQuery = await dbContext.Project
            .Where(c => c.Id == request.ProjectId)
            .Select(c => new
            {
                ProjectId = c.Id,
                c.GeminiConnectedProjectId,
                c.GeminiConnectedProjectStatus,
                c.GeminiConnectedContractStatus,
                Master = c.LinkedProjectSubproject.Select(lp => new
                {
                    ProjectId = lp.MasterProject.Id,
                    lp.MasterProject.Name,
                    lp.MasterProject.Number,
                    lp.MasterProject.GeminiConnectedProjectId,
                    lp.MasterProject.GeminiConnectedProjectStatus
                }).FirstOrDefault()
            })
            .SingleAsync(cancellationToken).ConfigureAwait(false);

        // As in the addition path, project fields come from the master when one exists, while
        // contract status stays this project's own.
        return projectQuery.Master is null
            ? new GeminiConnectedContractInfo(
                projectQuery.GeminiConnectedProjectId ?? projectQuery.ProjectId,
                projectQuery.GeminiConnectedProjectStatus,
                projectQuery.GeminiConnectedContractStatus,
                null)
            : new GeminiConnectedContractInfo(
                projectQuery.Master.GeminiConnectedProjectId ?? projectQuery.Master.ProjectId,
                projectQuery.Master.GeminiConnectedProjectStatus,
                projectQuery.GeminiConnectedContractStatus,
                new MasterProjectMetadata(
                    projectQuery.Master.Name,
                    projectQuery.Master.Number));
    }
}
