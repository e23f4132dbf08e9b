/*
 * Links an existing local project to a Gemini Connected project. The checks run in order: the
 * resolver rejects a master project and a project that has a master, and then the external project
 * is fetched and rejected if it has posts. Only after all three checks pass is the local project
 * loaded, given the external id and the linked status, and saved with a new sync record that holds
 * the external project as JSON. Unlike the download path, the local project keeps its own Id.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.GeminiConnected.Models;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.GeminiConnected.Command;

/// <summary>
/// Handler for command to link a project to a project in an external system.
/// </summary>
public class LinkExternalProjectHandler : IRequestHandler<LinkExternalProject, ProjectLinkingResult>
{
    private readonly IApplicationDbContext db;
    private readonly IGeminiProjectResolver projectResolver;
    private readonly IRequestHandler<GetProjectById, Common.Models.GeminiConnectedProjectDetails> getGeminiConnectedProject;

    /// <summary>
    /// Construct <see cref="LinkExternalProjectHandler"/>.
    /// </summary>
    /// <param name="db">Db context.</param>
    /// <param name="projectResolver">Project resolver.</param>
    /// <param name="getGeminiConnectedProject">Get Gemini Connected project.</param>
    public LinkExternalProjectHandler(IApplicationDbContext db, IGeminiProjectResolver projectResolver, IRequestHandler<GetProjectById, Common.Models.GeminiConnectedProjectDetails> getGeminiConnectedProject)
    {
        this.db = db;
        this.projectResolver = projectResolver;
        this.getGeminiConnectedProject = getGeminiConnectedProject;
    }

    /// <inheritdoc />
    public async Task<ProjectLinkingResult> Handle(LinkExternalProject request, CancellationToken cancel)
    {
        // The master checks run first, so a project that fails them never causes a fetch of the
        // external project.
        var connectedProject = await projectResolver.ResolveAsync(request.MeldeVanProjectId, cancel).ConfigureAwait(false);

        if (connectedProject.IsMasterProject)
        {
            return new()
            {
                ErrorCode = ProjectLinkingErrorCode.IsMasterProject,
            };
        }

        if (connectedProject.HasMasterProject)
        {
            return new()
            {
                ErrorCode = ProjectLinkingErrorCode.HasMasterProject,
            };
        }

        var externalProject = await getGeminiConnectedProject
            .Handle(new GetProjectById(request.GeminiConnectedProjectId), cancel)
            .ConfigureAwait(false);

        if (externalProject.HasPosts)
        {
            return new()
            {
                ErrorCode = ProjectLinkingErrorCode.ProjectIsNotEmpty,
            };
        }

        // SingleAsync throws when no project, or more than one project, has this id; it does not
        // return null.
        Domain.Entities.Project project = await db.Project.SingleAsync(c => c.Id == request.MeldeVanProjectId, cancel).ConfigureAwait(false);

        project.GeminiConnectedProjectId = externalProject.GeminiConnectedProjectId;
        project.GeminiConnectedProjectStatus = GeminiConnectedProjectStatus.LinkedToExternalProject;

        ProjectSyncInfo projectSyncInfo = new()
        {
            Id = Guid.CreateVersion7(),
            ProjectId = project.Id,
            Resource = SyncResource.Projects,
            RequestBody = externalProject.AsJson(),
        };

        // Both the changed project and the new sync info are passed to Track before the single
        // SaveChangesAsync call that writes them.
        db.Track(project);
        db.Track(projectSyncInfo);
        await db.SaveChangesAsync(cancel).ConfigureAwait(false);

        // Success is set only on this path; each refusal above returns just an error code.
        return new()
        {
            Success = true,
        };
    }
}
