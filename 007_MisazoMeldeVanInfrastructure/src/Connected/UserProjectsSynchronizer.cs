/*
 * Synchronizes a user's local projects with their linked projects in the remote projects service.
 * SyncUserProjectsAsync selects the open, connected projects the user can see and resolves each
 * one to a scope. It checks the user's remote admin roles, with the result cached, and takes a
 * per-project SQL Server distributed lock. Under the lock it either downloads project changes,
 * when the remote side reports a newer modification, or uploads local changes. For each active,
 * non-master target scope it then pushes trashed-post deletions and contract changes and calls
 * DownloadMeasurementsAsync. Every database helper opens and disposes its own context from the
 * factory, so an entity loaded in one helper is saved through a different context.
 */
using LazyCache;
using Medallion.Threading;
using Microsoft.EntityFrameworkCore;
using OneOf.Types;
using System.Diagnostics.CodeAnalysis;

using System.Collections.Concurrent;
using System.Linq.Expressions;
using System.Net;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Connected.Projects;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Expressions;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Infrastructure.Connected.Models;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Text;
using ConnectedModels = Misazo.MeldeVan.Connected.Projects.Models;
using Role = Misazo.MeldeVan.Connected.Projects.Models.Enums.Role;
using MeasurementStatus = Misazo.MeldeVan.Domain.Enums.MeasurementStatus;
using ProjectStatus = Misazo.MeldeVan.Connected.Projects.Models.Enums.ProjectStatus;
using MeasurementType = Misazo.MeldeVan.Connected.Projects.Models.Enums.MeasurementType;

namespace Misazo.MeldeVan.Infrastructure.Connected;

/// <inheritdoc />
public partial class UserProjectsSynchronizer : IUserProjectsSynchronizer
{
    private readonly IProjectsApi _projectsApi;
    /// <summary>
    /// Creates the named lock that allows only one synchronization at a time per effective project
    /// id.
    /// </summary>
    private readonly ISingleSqlServerDistributedLockFactory _distributedLockFactory;
    /// <summary>
    /// Holds the per-project sync permission results computed in IsProjectSyncPermittedAsync.
    /// </summary>
    private readonly IAppCache _cache;
    /// <summary>
    /// Every helper below creates a short-lived context from this factory instead of sharing one
    /// across the whole run.
    /// </summary>
    private readonly IApplicationDbContextFactory _dbContextFactory;
    private readonly IRichTextControllerFactory _richTextFactory;
    private readonly ISyncModelBuilder _modelBuilder;
    private readonly IProjectUploader _projectUploader;
    private readonly IEventAggregator _events;
    private readonly IJsonSerializer _jsonSerializer;
    private readonly IGeminiProjectResolver _projectResolver;
    /// <summary>
    /// Initializes a new instance of <see cref="UserProjectsSynchronizer"/>
    /// </summary>
    /// <param name="projectsApi" cref="IProjectsApi">The projects API</param>
    /// <param name="distributedLockFactory" cref="ISingleSqlServerDistributedLockFactory">The SQL server distributed lock factory</param>
    /// <param name="cache" cref="IAppCache">The application cache</param>
    /// <param name="dbContextFactory" cref="IApplicationDbContextFactory">The DB context factory</param>
    /// <param name="richTextFactory" cref="IRichTextControllerFactory">The rich text factory</param>
    /// <param name="modelBuilder" cref="ISyncModelBuilder">The sync model builder</param>
    /// <param name="projectUploader" cref="IProjectUploader">The project uploader</param>
    /// <param name="events" cref="IEventAggregator">The events broker</param>
    /// <param name="jsonSerializer" cref="IJsonSerializer">The JSON serializer</param>
    /// <param name="projectResolver" cref="IGeminiProjectResolver">The project resolver</param>
    public UserProjectsSynchronizer(IProjectsApi projectsApi, ISingleSqlServerDistributedLockFactory distributedLockFactory, IAppCache cache,
        IApplicationDbContextFactory dbContextFactory, IRichTextControllerFactory richTextFactory, ISyncModelBuilder modelBuilder, IProjectUploader projectUploader,
        IEventAggregator events, IJsonSerializer jsonSerializer, IGeminiProjectResolver projectResolver)
    {
        _projectsApi = projectsApi;
        _distributedLockFactory = distributedLockFactory;
        _cache = cache;
        _dbContextFactory = dbContextFactory;
        _richTextFactory = richTextFactory;
        _modelBuilder = modelBuilder;
        _projectUploader = projectUploader;
        _events = events;
        _jsonSerializer = jsonSerializer;
        _projectResolver = projectResolver;
    }

    /// <inheritdoc />
    public async Task<IEnumerable<Guid>> SyncUserProjectsAsync(Guid organizationId, Guid userId, CancellationToken ct = default)
    {
        var syncedProjects = new List<Guid>();

        // Gets the projects that are ready for the synchronization
        var projectIds = await GetSynchronizationReadyProjectsAsync(userId, ct).ConfigureAwait(false);
        // With no candidate projects, the empty list is returned without calling the remote API.
        if (projectIds.Count == 0) return syncedProjects;

        // Running the synchronization for each project
        foreach (var projectId in projectIds)
        {
            // Resolution happens per project inside the loop, so each project costs at least one
            // resolver call before any filtering.
            var connectedProject = await _projectResolver.ResolveAsync(projectId, ct).ConfigureAwait(false);
            var scope = connectedProject.Scope(organizationId);
            // Inactive scopes are skipped entirely and are not added to the returned list.
            if (scope.IsActive == false) continue;
            // The user must be assigned to a role in the project having the administrator capability
            if (await IsProjectSyncPermittedAsync(scope, ct).ConfigureAwait(false) == false) continue;

            // Collected per project, and the events for it are published only after the lock block
            // below has been exited.
            var measurementDownloadProjectIds = new HashSet<Guid>();
            // The lock name uses EffectiveProjectId, so every scope that shares an effective
            // project id is serialized by the same lock.
            var projectLock = _distributedLockFactory.Create($"ProjectsSynchronization_{scope.EffectiveProjectId}");
            // TryAcquireAsync returns null when the lock is not obtained within 10 seconds, and in
            // that case none of the download or upload steps run for this project.
            var projectHandle = await projectLock.TryAcquireAsync(TimeSpan.FromSeconds(10), ct).ConfigureAwait(false);
            if (projectHandle is not null)
            {
                await using (projectHandle.ConfigureAwait(false))
                {
                    // Download the project changes
                    var isExternalModified = await IsProjectExternalModifiedAsync(scope, ct).ConfigureAwait(false);
                    // A remote change takes precedence, so the project is downloaded first and the
                    // upload further down is skipped for this pass.
                    if (isExternalModified)
                    {
                        // The returned status replaces the scope's status, so a project that
                        // became Draft, Archived or Deleted remotely fails the Active check below
                        // and receives no uploads.
                        var projectStatus = await DownloadProjectChangesAsync(scope, ct).ConfigureAwait(false);
                        scope = scope.WithProjectStatus(projectStatus);
                    }

                    // Only active projects are uploaded to and fanned out to their target scopes,
                    // and the project upload itself runs only when no remote change was detected.
                    if (scope.ProjectStatus == GeminiConnectedProjectStatus.Active)
                    {
                        // Upload the project changes
                        if (isExternalModified == false)
                            await _projectUploader.UploadProjectAsync(scope, ct: ct).ConfigureAwait(false);

                        // Run the synchronization for the collaborator projects
                        var targetScopes = await _projectUploader.GetTargetScopesAsync(scope, ct).ConfigureAwait(false);
                        // The steps for each target scope run in a fixed order: trashed posts are
                        // cleared first, then the budget contract and the addition contracts are
                        // uploaded, and measurements are downloaded last.
                        foreach (var targetScope in targetScopes)
                        {
                            // Master projects and inactive target scopes are left out of the
                            // per-target steps.
                            if (targetScope.IsActive && targetScope.IsMasterProject == false)
                            {
                                // Clear the posts that are trashed
                                await ClearTrashedPostsAsync(targetScope, ct).ConfigureAwait(false);

                                // Upload changes to the budget contract
                                await UploadBudgetContractChangesAsync(targetScope, ct).ConfigureAwait(false);

                                // Upload changes to the addition contract
                                await UploadAdditionContractChangesAsync(targetScope, ct).ConfigureAwait(false);

                                // Download changes to the measurements
                                if (await DownloadMeasurementsAsync(targetScope, ct).ConfigureAwait(false))
                                    measurementDownloadProjectIds.Add(targetScope.ProjectId);
                            }
                        }
                    }
                }
            }

            // The project is recorded as synced even when the lock was not acquired or the project
            // was not active.
            syncedProjects.Add(scope.ProjectId);

            // Each event carries the target project id, not the id of the project being
            // synchronized.
            foreach (var bpi in measurementDownloadProjectIds)
            {
                _events.Publish(new MeasurementsDownloadedArgs(bpi));
            }
        }

        return syncedProjects;
    }

    #region private

    /// <summary>
    /// Carries the post download state assembled by GetDownloadProjectModelAsync: the connected
    /// project id, the local measurement status and the remote posts that have matching local sync
    /// rows.
    /// </summary>
    private class ProjectModel
    {
        public Guid GeminiConnectedProjectId { get; set; }
        public MeasurementStatus MeasurementStatus { get; set; }
        public List<PostModel> ExternalModifiedPosts { get; } = new();
    }

    /// <summary>
    /// One remote post that matched a local post sync row, with its normalized remote modification
    /// time and whether that time is later than the local anchor.
    /// </summary>
    private class PostModel
    {
        public Guid PostId { get; init; }
        public DateTime Modified { get; init; }
        public Guid ContractId { get; init; }
        public bool HasNewerData { get; init; }
    }

    private async Task<bool> IsProjectExternalModifiedAsync(ConnectedProjectScope scope, CancellationToken ct = default)
    {
        // If both anchors are null, GetValueOrDefault yields DateTime.MinValue, so the remote
        // query effectively asks for all modified projects.
        var dateModified = DateTime.MinValue;
        var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            // FirstAsync throws if the project has no Projects resource sync info row, so such a
            // row must exist for every connected project.
            var syncInfo = await db
                .ProjectSyncInfo
                .Where(c =>
                    c.ProjectId == scope.EffectiveProjectId &&
                    c.Resource == SyncResource.Projects)
                .Select(c => new
                {
                    c.DownloadModified,
                    c.UploadModified
                })
                .FirstAsync(ct)
                .ConfigureAwait(false);
            // The later of the download and upload anchors serves as the project's last known sync
            // point.
            dateModified = SyncInfoAnchor
                .Latest(syncInfo.DownloadModified, syncInfo.UploadModified)
                .GetValueOrDefault();
            dateModified = SyncInfoAnchor.Normalize(dateModified);
            // Moving the cutoff one second past the normalized anchor means a remote modification
            // stamped with exactly the stored time is not reported as a change.
            dateModified = dateModified.AddSeconds(1);
        }

        // A failed remote call produces an empty dictionary, so this method then returns false and
        // the caller takes the upload path instead.
        var externalModifiedProjects = await GetExternalModifiedProjectsAsync(scope.OrganizationId, dateModified, ct)
            .ConfigureAwait(false);
        // Only the presence of the key matters here; the modification time is discarded.
        var isExternalModified = externalModifiedProjects.TryGetValue(scope.GeminiConnectedProjectId, out _);
        return isExternalModified;
    }

    private async Task<IReadOnlyCollection<Guid>> GetSynchronizationReadyProjectsAsync(Guid userId, CancellationToken ct = default)
    {
        // The base filter keeps only projects that are both connected and open.
        var predicate = PredicateBuilder
            .New<Project>(Project.IsGeminiConnectedExpr)
            .And(Project.IsOpenExpr); //e.g. only open projects

        // If the user is not an admin, using these narrowing criteria.
        var isAdmin = await GetUserPermissionAsync(userId, ct).ConfigureAwait(false);
        // Administrators receive every connected, open project, while other users are limited to
        // projects they are linked to through UserProject.
        if (isAdmin.IsAdmin == false)
            predicate = predicate.And(p => p.UserProject.Any(w => w.UserId == userId));

        var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            return await db
                .Project
                .Where(predicate)
                .Select(c => c.Id)
                .ToListAsync(ct)
                .ConfigureAwait(false);
        }
    }

    private async Task<Domain.Custom.UserPermission> GetUserPermissionAsync(Guid userId, CancellationToken ct = default)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            // Collects the rights of every role that either applies to all users or is assigned to
            // this user, and leaves it to Accumulate to combine them into one permission.
            var rights = await db
                .Role
                .Where(p => p.ApplyToAllUsers || p.UserRole.Any(w => w.UserId == userId))
                .Select(c => new Rights {Read = c.ReadRight, Write = c.WriteRight})
                .ToListAsync(ct)
                .ConfigureAwait(false);
            var result = Domain.Custom.UserPermission.Accumulate(rights);
            return result;
        }
    }

    /// <summary>
    /// Returns the project's connection status after applying the remote state, and the caller uses
    /// it to decide whether uploads may run.
    /// </summary>
    private async Task<GeminiConnectedProjectStatus> DownloadProjectChangesAsync(ConnectedProjectScope scope,
        CancellationToken ct = default)
    {
        // The project and its Projects sync row are loaded through separate, already disposed
        // contexts, and both are written back together by SaveSyncInfoWithProjectAsync.
        // SingleAsync throws when either row is missing or duplicated.
        var project = await GetProjectByIdAsync(scope.EffectiveProjectId, ct).ConfigureAwait(false);
        var syncInfo = await GetProjectSyncInfoAsync(scope.EffectiveProjectId, ct).ConfigureAwait(false);

        var result = await _projectsApi.GetProjectAsync(scope.OrganizationId, scope.GeminiConnectedProjectId, ct).ConfigureAwait(false);
        await result.Match(
                externalProject =>
                {
                    // Name, contract type, tenant role and boundary are overwritten from the
                    // remote project, and a null boundary clears the local value.
                    project.Name = externalProject.Name;
                    project.ContractType = TypeConverter.ConvertStandard(externalProject.Standard);
                    project.TenantRoleInProject = TypeConverter.ConvertTenantRole(externalProject.TenantRoleInProject);
                    project.GeoJsonBoundary = externalProject.GeoJsonBoundary?.ToString();
                    // Update status
                    project.GeminiConnectedProjectStatus = externalProject.Status switch
                    {
                        ProjectStatus.Active => GeminiConnectedProjectStatus.Active,
                        ProjectStatus.Draft => GeminiConnectedProjectStatus.Draft,
                        _ => GeminiConnectedProjectStatus.Archived
                    };
                    // The sync model wraps the locally loaded syncInfo, and DownloadSucceed is
                    // given the remote modification date; only syncInfo is saved afterwards.
                    var model = new ProjectSyncModel(externalProject, syncInfo, _jsonSerializer);
                    model.DownloadSucceed(externalProject.DateModified);
                    return Task.CompletedTask;
                },
                async error =>
                {
                    // Only a 404 is handled here. For any other error status the project keeps its
                    // current status, but it is still saved below.
                    if (error.StatusCode == HttpStatusCode.NotFound)
                    {
                        // Check if the project is in draft status
                        var projectsMetaResult = await _projectsApi
                            .GetProjectsMetaAsync(scope.OrganizationId, new[] {ProjectStatus.Draft}, ct)
                            .ConfigureAwait(false);
                        // If the drafts lookup itself fails, the empty handler leaves the project
                        // status unchanged.
                        projectsMetaResult.Switch(
                            // Refers to a draft
                            projectsMeta =>
                            {
                                // A remote project that is no longer returned as a regular project
                                // but still appears among the drafts is kept as a draft, and its
                                // draft modification date becomes the download anchor. If it
                                // appears in neither list, it is marked Deleted.
                                var draftProject = projectsMeta.FirstOrDefault(c => Guid.TryParse(c.Id, out var id) &&
                                                                                    id == scope.GeminiConnectedProjectId);
                                if (draftProject is not null)
                                {
                                    // Keep it as a draft
                                    project.GeminiConnectedProjectStatus = GeminiConnectedProjectStatus.Draft;
                                    syncInfo.UpdateDownloadAnchor(draftProject.DateModified);
                                }
                                else
                                {
                                    project.GeminiConnectedProjectStatus = GeminiConnectedProjectStatus.Deleted;
                                }
                            },
                            _ => { });
                    }
                })
            .ConfigureAwait(false);
        // Save changes
        await SaveSyncInfoWithProjectAsync(syncInfo, project, ct).ConfigureAwait(false);
        return project.GeminiConnectedProjectStatus;
    }

    private async Task<Dictionary<Guid, DateTime>> GetExternalModifiedProjectsAsync(Guid organizationId,
        DateTime modifiedAfter,
        CancellationToken ct = default)
    {
        // Returns each remote project id that has changed after the given cutoff, mapped to its
        // latest normalized modification time; an API error yields an empty dictionary.
        var result = await _projectsApi
            .GetModifiedProjectsAsync(organizationId, modifiedAfter, ct)
            .ConfigureAwait(false);
        return result.Match(
            projects =>
            {
                // Entries whose id is not a valid Guid are dropped, and duplicate ids are merged
                // by keeping the maximum modification time. For example, two entries for the same
                // id at 10:00 and 10:05 become a single entry at 10:05, normalized.
                return projects
                    .Where(c => Guid.TryParse(c.Id, out _))
                    .Select(c => new
                    {
                        Id = new Guid(c.Id),
                        Modified = c.Modified
                    })
                    .GroupBy(c => c.Id)
                    .ToDictionary(c => c.Key, c => SyncInfoAnchor.Normalize(c.Max(e => e.Modified)));
            },
            _ => new Dictionary<Guid, DateTime>());
    }

    /// <summary>
    /// Holding any one of these remote roles in a project is enough to allow synchronization.
    /// </summary>
    private static readonly Role[] AdminRoles = { Role.ProjectsOwner, Role.Customer, Role.OrganizationAdministrator };

    private Task<bool> IsProjectSyncPermittedAsync(ConnectedProjectScope scope, CancellationToken ct = default)
    {
        // The cache key contains only the organization and connected project ids. No expiry policy
        // is passed, so the cache's default lifetime applies, and an API error is cached as false
        // as well.
        var key = $"IsProjectSyncPermitted_{scope.OrganizationId}_{scope.GeminiConnectedProjectId}";
        return _cache.GetOrAddAsync(key, async () =>
        {
            var result = await _projectsApi
                .GetUserRolesAsync(scope.OrganizationId, scope.GeminiConnectedProjectId, ct)
                .ConfigureAwait(false);
            return result.Match(
                roles =>
                {
                    // The result is true when the user's remote roles share at least one value
                    // with AdminRoles.
                    return Enumerable
                        .Intersect(AdminRoles, roles)
                        .Any();
                },
                _ => false);
        });
    }

    private async Task UploadBudgetContractChangesAsync(ConnectedProjectScope scope, CancellationToken ct = default)
    {
        // This call to WithAdditionId takes no argument, unlike the loop in
        // UploadAdditionContractChangesAsync, which passes each addition id.
        scope = scope.WithAdditionId();
        var contractSync = await _modelBuilder
            .GetContractSyncModelAsync(scope, cache: false, ct)
            .ConfigureAwait(false);
        // The contract is uploaded only when the freshly built sync model reports a change.
        if (contractSync.Changed) await _projectUploader.UploadContractAsync(scope, ct).ConfigureAwait(false);
    }

    private async Task UploadAdditionContractChangesAsync(ConnectedProjectScope scope, CancellationToken ct = default)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            var projectId = scope.ProjectId;
            // Every Contracts sync row of the project that has an addition id gives one addition
            // whose contract model is checked.
            var additionIds = await db
                .ProjectSyncInfo
                .Where(c => c.ProjectId == projectId &&
                            c.AdditionId != null &&
                            c.Resource == SyncResource.Contracts)
                .Select(c => c.AdditionId!.Value)
                .ToListAsync(ct)
                .ConfigureAwait(false);
            foreach (var additionId in additionIds)
            {
                // The scope variable is reassigned on each pass, and every pass sets it to that
                // row's addition id.
                scope = scope.WithAdditionId(additionId);
                var contractSync = await _modelBuilder
                    .GetContractSyncModelAsync(scope, cache: false, ct)
                    .ConfigureAwait(false);
                if (contractSync.Changed) await _projectUploader.UploadContractAsync(scope, ct).ConfigureAwait(false);
            }
        }
    }

    private async Task<Project> GetProjectByIdAsync(Guid projectId, CancellationToken ct = default)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            // SingleAsync throws when no project, or more than one, has this id.
            var result = await db
                .Project
                .Where(c => c.Id == projectId)
                .SingleAsync(ct)
                .ConfigureAwait(false);
            return result;
        }
    }

    private async Task<ProjectSyncInfo> GetProjectSyncInfoAsync(Guid projectId, CancellationToken ct = default)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            // Expects exactly one Projects resource row per project and throws otherwise.
            var result = await db
                .ProjectSyncInfo
                .Where(c => c.ProjectId == projectId && c.Resource == SyncResource.Projects)
                .SingleAsync(ct)
                .ConfigureAwait(false);
            return result;
        }
    }

    /// <summary>
    /// If the project has no post sync rows with a non-empty request body, the model is returned
    /// with an empty project id, default status and no posts.
    /// </summary>
    private async Task<ProjectModel> GetDownloadProjectModelAsync(ConnectedProjectScope scope, CancellationToken ct = default)
    {
        var model = new ProjectModel();
        var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            // Gets the sync infos of the posts
            var syncInfos = await db
                .ProjectSyncInfo
                .Where(c =>
                    c.ProjectId == scope.ProjectId &&
                    c.BudgetId != null &&
                    c.Resource == SyncResource.Posts &&
                    string.IsNullOrEmpty(c.RequestBody) == false)
                .Select(c => new {BudgetId = c.BudgetId!.Value, c.DownloadModified, c.UploadModified})
                .ToListAsync(ct)
                .ConfigureAwait(false);
            if (syncInfos.Count == 0) return model;

            // Sets the project id in the model
            model.GeminiConnectedProjectId = scope.GeminiConnectedProjectId;

            // Gets the measurement status
            model.MeasurementStatus = await db
                .Project
                .Where(c => c.Id == scope.ProjectId)
                .Select(c => c.MeasurementStatus)
                .FirstAsync(ct)
                .ConfigureAwait(false);

            // Gets the latest modified posts
            var latestDownloadSyncAnchors = syncInfos
                .Select(c => SyncInfoAnchor.Latest(c.DownloadModified, c.UploadModified));
            // The remote query starts from the latest anchor across all synced posts, normalized,
            // or from DateTime.MinValue when no post has any anchor.
            var postsAfter = SyncInfoAnchor.Normalize(SyncInfoAnchor.Latest(latestDownloadSyncAnchors) ?? DateTime.MinValue);
            var result = await _projectsApi
                .GetModifiedPostsAsync(scope.OrganizationId, model.GeminiConnectedProjectId, postsAfter, ct)
                .ConfigureAwait(false);
            // An API error becomes an empty list. Posts whose id or contract id is not a valid
            // Guid are dropped, and the remaining posts are ordered from oldest to newest
            // modification.
            var externalModifiedPosts = result
                .Match(
                    posts => posts,
                    _ => Array.Empty<ConnectedModels.ModifiedPost>())
                .Where(c => Guid.TryParse(c.Id, out _) && Guid.TryParse(c.ContractId, out _))
                .Select(c => new
                {
                    Id = new Guid(c.Id),
                    ContractId = new Guid(c.ContractId),
                    Modified = c.Modified
                })
                .OrderBy(c => c.Modified)
                .ToList();

            // Evaluates whether posts contain newer version than the local one
            foreach (var externalModifiedPost in externalModifiedPosts)
            {
                // Remote posts without a matching local sync row are ignored. SingleOrDefault
                // throws if two sync rows share the same budget id.
                var syncInfo = syncInfos
                    .SingleOrDefault(c => c.BudgetId == externalModifiedPost.Id);
                if (syncInfo is not null)
                {
                    // Both timestamps are normalized before they are compared. For example, a
                    // local anchor of 10:00:00 against a remote value of 10:00:05 gives
                    // HasNewerData = true, while equal values give false.
                    var lastSyncDateModified = SyncInfoAnchor.Latest(syncInfo.DownloadModified, syncInfo.UploadModified).GetValueOrDefault();
                    lastSyncDateModified = SyncInfoAnchor.Normalize(lastSyncDateModified);
                    var modified = SyncInfoAnchor.Normalize(externalModifiedPost.Modified);
                    model.ExternalModifiedPosts.Add(new PostModel
                    {
                        PostId = externalModifiedPost.Id,
                        Modified = modified,
                        ContractId = externalModifiedPost.ContractId,
                        HasNewerData = modified > lastSyncDateModified
                    });
                }
            }
        }

        return model;
    }

    /// <summary>
    /// Returns the project's local measurement objects keyed by their connected measurement item
    /// id.
    /// </summary>
    private async Task<Dictionary<Guid, MeasurementObject>> GetMeasurementObjectsAsync(ConnectedProject project, CancellationToken ct = default)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            var result = await db
                .MeasurementObject
                .Where(c => c.ProjectId == project.ProjectId && c.GeminiConnectedMeasurementItemId != null)
                .Include(c => c.MeasurementItem)
                .ToListAsync(ct)
                .ConfigureAwait(false);
            // When several objects share the same connected item id, only the first one loaded is
            // kept.
            return result.GroupBy(c => c.GeminiConnectedMeasurementItemId!.Value).ToDictionary(c => c.Key, c => c.First());
        }
    }

    private async Task<HashSet<Guid>> GetMeasurementItemsAsync(ConnectedProject project, CancellationToken ct = default)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            // Gathers the distinct connected measurement ids across all budgets of the project, so
            // a membership check needs a single query.
            var result = await db
                .MeasurementItem
                .Where(c => c.Budget.ProjectId == project.ProjectId && c.GeminiConnectedMeasurementId != null)
                .Select(c => c.GeminiConnectedMeasurementId!.Value)
                .Distinct()
                .ToListAsync(ct)
                .ConfigureAwait(false);
            return result.ToHashSet();
        }
    }

    /// <summary>
    /// Returns the post's budget and additional measurement items, or null when the API call fails,
    /// so a failure can be told apart from an empty collection.
    /// </summary>
    private async Task<ICollection<ConnectedModels.MeasurementItem>?> GetMeasurementItemsAsync(
        Guid organizationId,
        Guid connectedProjectId,
        Guid contractId,
        Guid postId,
        CancellationToken ct = default)
    {
        var result = await _projectsApi
            .GetPostAsync(organizationId, connectedProjectId, contractId, postId,
                new[] {MeasurementType.Budget, MeasurementType.Additional}, ct)
            .ConfigureAwait(false);
        return result.Match(
            post => post.MeasurementItems,
            _ => null);
    }

    /// <summary>
    /// Assigns sequence numbers to each newly added measurement item before the whole object graph
    /// is saved. Existing numbers are loaded once per budget and held in the dictionary.
    /// </summary>
    private async Task<int> SaveMeasurementObjectAsync(MeasurementObject measurementObject, CancellationToken ct = default)
    {
        var dic = new Dictionary<Guid, List<(int global, int local, bool isInvoiced)>>();
        var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            foreach (var measurementItem in measurementObject.MeasurementItem.Where(c => c.IsAdded()))
            {
                if (!dic.TryGetValue(measurementItem.BudgetId, out var items))
                {
                    items = await GetMeasurementItemSequenceNumbersAsync(measurementItem.BudgetId, ct).ConfigureAwait(false);
                    dic.Add(measurementItem.BudgetId, items);
                }

                // An empty budget has a maximum of 1. For example, if the existing rows are (3,1)
                // and (3,2) and neither is invoiced, the new item gets (3,3). If either of them is
                // invoiced, it gets (4,1). For an empty budget the new item gets (1,1).
                var maxSequenceNr = items.Select(c => c.global).DefaultIfEmpty(1).Max();
                var filteredBySequenceNr = items.Where(c => c.global == maxSequenceNr).ToList();
                if (filteredBySequenceNr.Any(c => c.isInvoiced))
                {
                    measurementItem.SequenceNr = maxSequenceNr + 1;
                    measurementItem.SequenceNr2 = 1;
                }
                else
                {
                    measurementItem.SequenceNr = maxSequenceNr;
                    measurementItem.SequenceNr2 =  filteredBySequenceNr.Select(c=>c.local).DefaultIfEmpty().Max()  + 1;
                }

                // The new numbers are added to the cached list, so the next added item for the
                // same budget continues from them; after (1,1), for example, it gets (1,2).
                items.Add((measurementItem.SequenceNr, measurementItem.SequenceNr2, false));
            }

            // The whole object graph, including the newly numbered items, is written in a single
            // SaveChangesAsync call.
            db.TrackGraph(measurementObject);
            return await db.SaveChangesAsync(ct).ConfigureAwait(false);
        }
    }

    private async Task<List<(int SequenceNr, int SequenceNr2, bool IsInvoiced)>> GetMeasurementItemSequenceNumbersAsync(Guid budgetId,
        CancellationToken ct = default)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            var syncInfos = await db
                .MeasurementItem
                .Where(c => c.BudgetId == budgetId)
                .Select(c => new {c.SequenceNr, c.SequenceNr2, IsInvoiced = c.OutgoingInvoiceId != null})
                .ToListAsync(ct)
                .ConfigureAwait(false);
            // A row counts as invoiced when it has an outgoing invoice id.
            var result = syncInfos.Select(c => (c.SequenceNr, c.SequenceNr2, c.IsInvoiced)).ToList();
            return result;
        }
    }

    private async Task UpdateDownloadModifiedAsync(Guid budgetId, DateTime modified, CancellationToken ct = default)
    {
        // The anchor is normalized before it is stored, which matches how anchors are compared
        // elsewhere.
        var normalized = SyncInfoAnchor.Normalize(modified);
        var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            // The row is matched by budget id only, without a resource filter. A missing row makes
            // this a no-op, and more than one match makes SingleOrDefaultAsync throw.
            var syncInfo = await db
                .ProjectSyncInfo
                .SingleOrDefaultAsync(c => c.BudgetId == budgetId, ct)
                .ConfigureAwait(false);
            if (syncInfo is not null)
            {
                syncInfo.UpdateDownloadAnchor(normalized);
                db.Track(syncInfo);
                await db.SaveChangesAsync(ct).ConfigureAwait(false);
            }
        }
    }

    /// <summary>
    /// Saves the sync info with the project
    /// </summary>
    /// <param name="syncInfo" cref="ProjectSyncInfo">The project sync info</param>
    /// <param name="project" cref="Project">The project</param>
    /// <param name="ct" cref="CancellationToken">The cancellation token</param>
    private async Task SaveSyncInfoWithProjectAsync(ProjectSyncInfo syncInfo, Project project, CancellationToken ct = default)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            // Both entities are attached to the same new context, so one SaveChangesAsync call
            // writes them together.
            db.Track(syncInfo);
            db.Track(project);
            await db.SaveChangesAsync(ct).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// Marks the project's trashed posts as deleted on the remote side. Each post is saved right
    /// after its remote call, so posts already handled stay saved if a later one throws.
    /// </summary>
    private async Task ClearTrashedPostsAsync(ConnectedProjectScope scope, CancellationToken ct = default)
    {
        var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
        await using (db.ConfigureAwait(false))
        {
            var posts = await db
                .TrashedPost
                .Where(c => c.GeminiConnectedProjectId == scope.GeminiConnectedProjectId)
                .ToListAsync(ct)
                .ConfigureAwait(false);
            foreach (var post in posts)
            {
                var result = await _projectsApi
                    .UpdatePostStatusAsync(scope.OrganizationId, post.GeminiConnectedProjectId, post.GeminiConnectedContractId,
                        post.GeminiConnectedPostId,
                        PostStatus.Deleted, ct).ConfigureAwait(false);
                await result
                    .Match(
                        _ =>
                        {
                            // Both a successful status update and a 404 mark the post as deleted
                            // locally.
                            post.IsDeleted = true;
                            return Task.CompletedTask;
                        },
                        async error =>
                        {
                            if (error.StatusCode == HttpStatusCode.NotFound)
                            {
                                // The post is not found so we can delete it locally
                                post.IsDeleted = true;
                            }
                            else
                            {
                                // Any other error is stored on the post as JSON holding the status
                                // code, URL, method and response body, and the post stays not
                                // deleted.
                                post.Conflict = _jsonSerializer.Serialize(new
                                {
                                    error.StatusCode,
                                    error.Url,
                                    error.Method,
                                    Response = await error.GetResponseStringAsync().ConfigureAwait(false)
                                });
                            }
                        })
                    .ConfigureAwait(false);
                db.Track(post);
                await db.SaveChangesAsync(ct).ConfigureAwait(false);
            }
        }
    }

    #endregion
}
