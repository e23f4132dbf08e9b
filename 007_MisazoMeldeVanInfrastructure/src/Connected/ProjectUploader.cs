/*
 * Pushes locally stored project, contract and post data to a remote projects API and records each
 * outcome in sync-info rows. UploadProjectAsync creates or updates the remote project. When posts
 * are requested and the scope is active, it expands the scope into target scopes and calls
 * UploadPostsAsync for each one. UploadPostsAsync first runs UploadContractAsync and sends posts
 * only once the contract has synced and no contract error occurred. Every remote call returns a
 * success-or-error union that is matched; both branches save sync info, and each database helper
 * opens its own context from the factory. Not-found or conflict responses trigger a metadata
 * lookup whose refined status is written back to the stored project or contract.
 */
using System.Net;

using Microsoft.EntityFrameworkCore;

using OneOf;

using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Connected.Projects;
using Misazo.MeldeVan.Connected.Projects.Models;
using Misazo.MeldeVan.Connected.Projects.Models.Enums;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Infrastructure.Connected.Models;

using IApplicationDbContext = Misazo.MeldeVan.Abstractions.Data.IApplicationDbContext;
using IApplicationDbContextFactory = Misazo.MeldeVan.Abstractions.Data.IApplicationDbContextFactory;
using ProjectStatus = Misazo.MeldeVan.Domain.Enums.ProjectStatus;

namespace Misazo.MeldeVan.Infrastructure.Connected
{
    /// <summary>
    /// Holds only injected services and no mutable state of its own; each call builds fresh sync
    /// models through the model builder and opens new database contexts for every read and write.
    /// </summary>
    public class ProjectUploader : IProjectUploader
    {
        /// <summary>
        /// Remote API client used for every create, update and metadata call; its results are
        /// matched as either a success value or an error carrying an HTTP status code.
        /// </summary>
        private readonly IProjectsApi _projectsApi;
        /// <summary>
        /// Each helper below creates and disposes its own context from this factory, so no change
        /// tracker is shared between steps of an upload.
        /// </summary>
        private readonly IApplicationDbContextFactory _dbContextFactory;
        private readonly ISyncModelBuilder _modelBuilder;
        /// <summary>
        /// Used only by GetTargetScopesAsync to turn linked subproject ids into projects for new
        /// scopes.
        /// </summary>
        private readonly IGeminiProjectResolver _projectResolver;
        public ProjectUploader
        (
            IProjectsApi projectsApi,
            IApplicationDbContextFactory dbContextFactory,
            ISyncModelBuilder modelBuilder,
            IGeminiProjectResolver projectResolver
        )
        {
            _projectsApi = projectsApi;
            _dbContextFactory = dbContextFactory;
            _modelBuilder = modelBuilder;
            _projectResolver = projectResolver;
        }
        /// <summary>
        /// A deleted scope returns an empty result with HasSynced false. Otherwise the remote
        /// project is created if the model has never synced, updated if the local model changed,
        /// and left alone if it is unchanged. Project errors are stored in ProjectUploadError, but
        /// the method continues to the post step whenever the model reports it has synced.
        /// </summary>
        public async Task<UploadProjectResult> UploadProjectAsync(ConnectedProjectScope scope, bool includePosts, CancellationToken ct = default)
        {
            var result = new UploadProjectResult();
            if (scope.IsDeleted)
            {
                return result;
            }
            var syncModel = await _modelBuilder.GetProjectSyncModelAsync(scope, ct).ConfigureAwait(false);
            if (!syncModel.HasSynced)
            {
                var project = await _projectsApi.CreateProjectAsync(scope.OrganizationId, syncModel.Model, ct).ConfigureAwait(false);
                await project.Match(
                    async project =>
                    {
                        // Reassigning the captured scope matters twice: the Created status is
                        // written to the project row just below, and the post step later in this
                        // method reads the same updated scope.
                        scope = scope.WithProjectStatus(GeminiConnectedProjectStatus.Created);
                        // The server's creation timestamp, not local time, becomes the upload time
                        // recorded in the sync info.
                        syncModel.UploadSucceed(project.DateCreated);
                        await SaveSyncInfoWithProjectAsync(syncModel.SyncInfo, scope.Project, ct).ConfigureAwait(false);
                    },
                    async error =>
                    {
                        // On a failed create only the sync info is saved; the project row is not
                        // touched and the error is handed back to the caller.
                        await syncModel.SyncFailedAsync(error).ConfigureAwait(false);
                        await SaveSyncInfoAsync(syncModel.SyncInfo, ct).ConfigureAwait(false);
                        result.ProjectUploadError = error;
                    }).ConfigureAwait(false);
            }
            else if (syncModel.Changed)
            {
                var project = await _projectsApi.UpdateProjectAsync(scope.OrganizationId, syncModel.Model, ct).ConfigureAwait(false);
                await project.Match(
                    async project =>
                    {
                        syncModel.UploadSucceed(project.DateModified);
                        await SaveSyncInfoAsync(syncModel.SyncInfo, ct).ConfigureAwait(false);
                    },
                    async error =>
                    {
                        // A 404 or 409 on update leads to a metadata lookup, and the refined
                        // status (for example Deleted or ToBeDeleted) is saved to the project row
                        // together with the failure.
                        if (error.StatusCode == HttpStatusCode.NotFound || error.StatusCode == HttpStatusCode.Conflict)
                        {
                            var refinedStatus = await RefineProjectStatusAsync(scope, ct).ConfigureAwait(false);
                            scope = scope.WithProjectStatus(refinedStatus);
                        }
                        await syncModel.SyncFailedAsync(error).ConfigureAwait(false);
                        await SaveSyncInfoWithProjectAsync(syncModel.SyncInfo, scope.Project, ct);
                        result.ProjectUploadError = error;
                    }).ConfigureAwait(false);
            }
            // HasSynced is read again after any create or update, so the result and the post step
            // reflect the model's state after the upload attempt rather than before it.
            if (syncModel.HasSynced)
            {
                if (includePosts && scope.IsActive)
                {
                    // For a master project this expands to its subprojects. Counts are summed
                    // across them, and ??= keeps only the first contract error. Example: two
                    // subprojects reporting 3 uploaded/0 failed and 2 uploaded/1 failed give 5
                    // uploaded and 1 failed.
                    var targetScopes = await GetTargetScopesAsync(scope, ct).ConfigureAwait(false);
                    foreach (var ts in targetScopes)
                    {
                        var postResult = await UploadPostsAsync(ts, null, ct).ConfigureAwait(false);
                        result.UploadedPosts += postResult.UploadedPosts;
                        result.FailedPosts += postResult.FailedPosts;
                        result.ContractUploadError ??= postResult.ContractUploadError;
                    }
                }
                result.HasSynced = true;
            }
            return result;
        }
        /// <summary>
        /// Master and inactive scopes return zero counts. Posts are sent under the scope's remote
        /// contract, so the contract is uploaded first and any contract error ends the run. Callers
        /// may pass post models they already built; when null, they are built from the scope.
        /// </summary>
        public async Task<UploadPostsResult> UploadPostsAsync(ConnectedProjectScope scope, List<PostSyncModel>? postSyncModels = null, CancellationToken ct = default)
        {
            var result = new UploadPostsResult();
            if (scope.IsMasterProject || !scope.IsActive)
            {
                return result;
            }
            var contractResult = await UploadContractAsync(scope, ct).ConfigureAwait(false);
            // Posts are skipped when the contract has not synced or reported an error. Only the
            // error is copied into the result; both post counters stay at zero.
            if (!contractResult.HasSynced || contractResult.UploadError is not null)
            {
                result.ContractUploadError = contractResult.UploadError;
                return result;
            }
            postSyncModels ??= await _modelBuilder.GetPostSyncModelsAsync(scope, ct).ConfigureAwait(false);
            if (postSyncModels.Count == 0)
            {
                return result;
            }
            var contract = await GetConnectedContractAsync(scope, ct).ConfigureAwait(false);
            // The property pattern lets the method continue only when a contract is stored and its
            // status is not Deleted; a missing contract and a Deleted one both return an empty
            // result.
            if (contract is not { Status: not GeminiConnectedContractStatus.Deleted })
            {
                return result;
            }
            // The newest local post anchor bounds the remote query for externally modified posts.
            // When the project has no post sync rows, the map stays empty and no remote call is
            // made.
            var maxDownloadModified = await GetMaxDownloadModifiedForPostsAsync(scope, ct);
            var externalModifiedPosts = maxDownloadModified is not null
                ? await GetExternalModifiedPostsAsync(scope, maxDownloadModified.Value, ct).ConfigureAwait(false)
                : new Dictionary<Guid, DateTime>();
            foreach (var postSyncModel in postSyncModels)
            {
                // Cancellation is checked between posts. Posts handled before it keep their saved
                // sync info, and the counts returned cover only those posts.
                if (ct.IsCancellationRequested)
                {
                    break;
                }
                if (!postSyncModel.HasSynced)
                {
                    // A never-synced post is created under the stored contract. Each outcome is
                    // saved right away, so a later failure in the loop does not undo earlier
                    // progress.
                    var post = await _projectsApi.CreatePostAsync(scope.OrganizationId, scope.GeminiConnectedProjectId, contract.Value.ContractId, postSyncModel.Model, ct).ConfigureAwait(false);
                    await post.Match(
                        async post =>
                        {
                            postSyncModel.UploadSucceed(post.DateCreated);
                            await SaveSyncInfoAsync(postSyncModel.SyncInfo, ct).ConfigureAwait(false);
                            result.UploadedPosts++;
                        },
                        async error =>
                        {
                            await postSyncModel.SyncFailedAsync(error).ConfigureAwait(false);
                            await SaveSyncInfoAsync(postSyncModel.SyncInfo, ct).ConfigureAwait(false);
                            result.FailedPosts++;
                        }).ConfigureAwait(false);
                }
                else if (postSyncModel.Changed)
                {
                    var post = await _projectsApi.UpdatePostAsync(scope.OrganizationId, scope.GeminiConnectedProjectId, contract.Value.ContractId, postSyncModel.Model, ct).ConfigureAwait(false);
                    // The budget id is read after the update call has returned. A changed post
                    // without one throws InvalidOperationException, which leaves the loop and the
                    // method.
                    var budgetId = postSyncModel.SyncInfo.BudgetId
                        ?? throw new InvalidOperationException();
                    await post.Match(
                        async post =>
                        {
                            // When the post was also changed remotely after the anchor, the local
                            // change is newer than that remote edit, and the server returned a
                            // modified time, the stored upload time is set one second earlier.
                            // Example: server 10:00:05 is stored as 10:00:04, so it stays below
                            // the server's timestamp.
                            DateTime? newModified = post.DateModified;
                            if (externalModifiedPosts.TryGetValue(budgetId, out var externalModified) &&
                                postSyncModel.IsModifiedSince(externalModified) &&
                                post.DateModified.HasValue)
                            {
                                newModified = post.DateModified.Value.AddSeconds(-1);
                            }
                            postSyncModel.UploadSucceed(newModified);
                            await SaveSyncInfoAsync(postSyncModel.SyncInfo, ct).ConfigureAwait(false);
                            result.UploadedPosts++;
                        },
                        async error =>
                        {
                            if (error.StatusCode == HttpStatusCode.NotFound || error.StatusCode == HttpStatusCode.Conflict)
                            {
                                await HandleUpdatePostErrorAsync(scope, budgetId, ct).ConfigureAwait(false);
                            }
                            await postSyncModel.SyncFailedAsync(error).ConfigureAwait(false);
                            await SaveSyncInfoAsync(postSyncModel.SyncInfo, ct).ConfigureAwait(false);
                            result.FailedPosts++;
                        }).ConfigureAwait(false);
                }
            }
            return result;
        }

        /// <summary>
        /// Master and inactive scopes return HasSynced false. A contract stored as Deleted is reset
        /// first so that it is created again. HasSynced in the result mirrors the sync model after
        /// the attempt, and UploadError holds the remote error from either branch.
        /// </summary>
        public async Task<UploadContractResult> UploadContractAsync(ConnectedProjectScope scope, CancellationToken ct = default)
        {
            var uploadResult = new UploadContractResult();
            if (scope.IsMasterProject || !scope.IsActive)
            {
                return uploadResult;
            }
            var syncModel = await _modelBuilder.GetContractSyncModelAsync(scope, true, ct).ConfigureAwait(false);
            // This runs before HasSynced is read below, so a reset Deleted contract is branched on
            // with its fresh sync info and cleared model id.
            await TryResetDeletedContractStateAsync(scope, syncModel, ct).ConfigureAwait(false);
            if (!syncModel.HasSynced)
            {
                var contract = await _projectsApi.CreateContractAsync(scope.OrganizationId, scope.GeminiConnectedProjectId, syncModel.Model, ct).ConfigureAwait(false);
                await contract.Match(
                    async contract =>
                    {
                        // The server-assigned id goes into the model and is parsed with the Guid
                        // constructor, which throws FormatException for a non-Guid string. It is
                        // then saved with status Created on the addition or project row.
                        syncModel.Model.Id = contract.Id;
                        syncModel.UploadSucceed(contract.DateCreated);
                        var connectedContract = new ConnectedContract(scope, new Guid(contract.Id), GeminiConnectedContractStatus.Created);
                        await SaveSyncInfoWithContractAsync(syncModel.SyncInfo, connectedContract, ct);
                    },
                    async error =>
                    {
                        await syncModel.SyncFailedAsync(error).ConfigureAwait(false);
                        await SaveSyncInfoAsync(syncModel.SyncInfo, ct).ConfigureAwait(false);
                        uploadResult.UploadError = error;
                    }).ConfigureAwait(false);
            }
            else if (syncModel.Changed)
            {
                var contract = await _projectsApi.UpdateContractAsync(scope.OrganizationId, scope.GeminiConnectedProjectId, syncModel.Model, ct).ConfigureAwait(false);
                await contract.Match(
                    async contract =>
                    {
                        syncModel.UploadSucceed(contract.DateModified);
                        await SaveSyncInfoAsync(syncModel.SyncInfo, ct).ConfigureAwait(false);
                    },
                    async error =>
                    {
                        // The stored contract is reloaded. If none is stored, no sync info is
                        // saved and only the error is returned. Otherwise, 404/409 refine the
                        // status from remote metadata before the failure and status are saved
                        // together.
                        var contract = await GetConnectedContractAsync(scope, ct).ConfigureAwait(false);
                        if (contract.HasValue)
                        {
                            if (error.StatusCode == HttpStatusCode.NotFound || error.StatusCode == HttpStatusCode.Conflict)
                            {
                                var refinedStatus = await RefineContractStatusAsync(scope, ct).ConfigureAwait(false);
                                contract = contract.Value.WithStatus(refinedStatus);
                            }
                            await syncModel.SyncFailedAsync(error).ConfigureAwait(false);
                            await SaveSyncInfoWithContractAsync(syncModel.SyncInfo, contract.Value, ct).ConfigureAwait(false);
                        }
                        uploadResult.UploadError = error;
                    }).ConfigureAwait(false);
            }
            uploadResult.HasSynced = syncModel.HasSynced;
            return uploadResult;
        }
        /// <summary>
        /// Finds the scope's project in the organization's project metadata by parsed Guid id and
        /// skips ids that do not parse. An absent project gives ToBeDeleted and a remote Deleted
        /// gives Deleted. Any other remote status, or a failed metadata call, keeps the scope's
        /// current status.
        /// </summary>
        private async Task<GeminiConnectedProjectStatus> RefineProjectStatusAsync(ConnectedProjectScope scope, CancellationToken ct = default)
        {
            var projectsMetaResult = await _projectsApi.GetProjectsMetaAsync(scope.OrganizationId, ct).ConfigureAwait(false);
            return projectsMetaResult.Match(
                projects =>
                {
                    var project = projects.FirstOrDefault(c => Guid.TryParse(c.Id, out var id) && id == scope.GeminiConnectedProjectId);
                    if (project is not null)
                    {
                        if (project.Status == Misazo.MeldeVan.Connected.Projects.Models.Enums.ProjectStatus.Deleted)
                        {
                            return GeminiConnectedProjectStatus.Deleted;
                        }
                    }
                    else
                    {
                        return GeminiConnectedProjectStatus.ToBeDeleted;
                    }
                    return scope.ProjectStatus;
                },
                _ => scope.ProjectStatus);
        }
        /// <summary>
        /// The remote contract list is fetched before the stored contract is checked. With no
        /// stored contract the result is Deleted. Remote Active maps to Created and Locked to
        /// Locked, other remote statuses keep the stored one, and a contract missing from the list
        /// becomes Deleted. A failed metadata call keeps the stored status.
        /// </summary>
        private async Task<GeminiConnectedContractStatus> RefineContractStatusAsync(ConnectedProjectScope scope, CancellationToken ct = default)
        {
            var contractsMetaResult = await _projectsApi.GetContractsMetaAsync(scope.OrganizationId, scope.GeminiConnectedProjectId, ct).ConfigureAwait(false);
            var contract = await GetConnectedContractAsync(scope, ct).ConfigureAwait(false);
            if (contract is null)
            {
                return GeminiConnectedContractStatus.Deleted;
            }
            return contractsMetaResult.Match(
                contracts =>
                {
                    var remoteContract = contracts.FirstOrDefault(c => Guid.TryParse(c.Id, out var id) && id == contract.Value.ContractId);
                    if (remoteContract is not null)
                    {
                        return remoteContract.Status switch
                        {
                            ContractStatus.Active => GeminiConnectedContractStatus.Created,
                            ContractStatus.Locked => GeminiConnectedContractStatus.Locked,
                            _ => contract.Value.Status
                        };
                    }
                    return GeminiConnectedContractStatus.Deleted;
                },
                _ => contract.Value.Status);
        }
        private Task<bool> HandleUpdatePostErrorAsync(ConnectedProjectScope scope, Guid budgetId, CancellationToken ct = default)
        {
            return Task.FromResult(false);
        }
        /// <summary>
        /// A scope with an addition id, with a master project, or that is not itself a master
        /// targets only itself. A master expands to one scope per distinct linked subproject, with
        /// the addition id cleared. It skips its own id and any subproject that resolves to a
        /// master. Example: links [A, B, A, self] give scopes for A and B; no links give an empty
        /// collection and so no post upload.
        /// </summary>
        public async Task<IReadOnlyCollection<ConnectedProjectScope>> GetTargetScopesAsync(ConnectedProjectScope scope, CancellationToken ct = default)
        {
            if (scope.AdditionId is not null || scope.HasMasterProject || !scope.IsMasterProject)
            {
                return new[]
                {
                    scope
                };
            }
            var subprojectIds = await GetSubprojectIdsAsync(scope.Project, ct).ConfigureAwait(false);
            if (subprojectIds.Count == 0)
            {
                return Array.Empty<ConnectedProjectScope>();
            }
            var scopes = new List<ConnectedProjectScope>();
            foreach (var projectId in subprojectIds.Distinct())
            {
                if (projectId != scope.ProjectId)
                {
                    var project = await _projectResolver.ResolveAsync(projectId, ct).ConfigureAwait(false);
                    var adjustedScope = scope.WithProject(project).WithAdditionId(null);
                    if (!adjustedScope.IsMasterProject)
                    {
                        scopes.Add(adjustedScope);
                    }
                }
            }
            return scopes;
        }
        /// <summary>
        /// Matches links on the context's EffectiveProjectId and ignores deleted links. The list
        /// may contain duplicates, which the caller removes with Distinct.
        /// </summary>
        private async Task<IReadOnlyCollection<Guid>> GetSubprojectIdsAsync(ConnectedProject context, CancellationToken ct = default)
        {
            var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
            await using (db.ConfigureAwait(false))
            {
                return await db.LinkedProject
                    .Where(lp => lp.MasterProjectId == context.EffectiveProjectId && !lp.IsDeleted)
                    .Select(lp => lp.SubprojectId)
                    .ToListAsync(ct)
                    .ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Reads the contract id and status from the addition row when the scope has an addition
        /// id, otherwise from the project row. SingleAsync throws if that row does not exist.
        /// Returns null when no contract id is stored, whatever the stored status.
        /// </summary>
        private async Task<ConnectedContract?> GetConnectedContractAsync(ConnectedProjectScope scope, CancellationToken ct = default)
        {
            var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
            await using (db.ConfigureAwait(false))
            {
                if (scope.AdditionId is not null)
                {
                    var contract = await db.Addition.Where(c => c.Id == scope.AdditionId.Value).Select(c => new
                    {
                        c.GeminiConnectedContractId,
                        c.GeminiConnectedContractStatus
                    }).SingleAsync(ct).ConfigureAwait(false);
                    return contract.GeminiConnectedContractId is not null
                        ? new ConnectedContract(scope, contract.GeminiConnectedContractId.Value, contract.GeminiConnectedContractStatus)
                        : null;
                }
                else
                {
                    var contract = await db.Project.Where(c => c.Id == scope.ProjectId).Select(c => new
                    {
                        c.GeminiConnectedContractId,
                        c.GeminiConnectedContractStatus
                    }).SingleAsync(ct).ConfigureAwait(false);
                    return contract.GeminiConnectedContractId is not null
                        ? new ConnectedContract(scope, contract.GeminiConnectedContractId.Value, contract.GeminiConnectedContractStatus)
                        : null;
                }
            }
        }
        /// <summary>
        /// Track attaches the sync info to a fresh context, and SaveChangesAsync then writes it on
        /// its own, with no transaction and no other row.
        /// </summary>
        private async Task SaveSyncInfoAsync(ProjectSyncInfo syncInfo, CancellationToken ct = default)
        {
            var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
            await using (db.ConfigureAwait(false))
            {
                db.Track(syncInfo);
                await db.SaveChangesAsync(ct).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// ExecuteUpdateAsync sends its SQL at once, outside the change tracker, so the transaction
        /// is what commits the project row and the sync info together. The project status is always
        /// set to BudgetSent, including on the update-failure path.
        /// </summary>
        private async Task SaveSyncInfoWithProjectAsync(ProjectSyncInfo syncInfo, ConnectedProject project, CancellationToken ct = default)
        {
            var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
            await using (db.ConfigureAwait(false))
            {
                await db.ExecuteInTransactionAsync(async () =>
                {
                    await db.Project.Where(c => c.Id == project.ProjectId).ExecuteUpdateAsync(setters => setters
                        .SetProperty(c => c.ProjectNumber, project.ProjectNumber)
                        .SetProperty(c => c.ProjectStatus, ProjectStatus.BudgetSent)
                        .SetProperty(c => c.GeminiConnectedProjectId, project.GeminiConnectedProjectId)
                        .SetProperty(c => c.GeminiConnectedProjectStatus, project.GeminiConnectedProjectStatus), ct).ConfigureAwait(false);
                    db.Track(syncInfo);
                    await db.SaveChangesAsync(ct).ConfigureAwait(false);
                }).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Writes the contract id and status to the addition row when the contract has an addition
        /// id, otherwise to the project row. The sync info is saved in the same transaction.
        /// </summary>
        private async Task SaveSyncInfoWithContractAsync(ProjectSyncInfo syncInfo, ConnectedContract contract, CancellationToken ct = default)
        {
            var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
            await using (db.ConfigureAwait(false))
            {
                await db.ExecuteInTransactionAsync(async () =>
                {
                    if (contract.AdditionId is not null)
                    {
                        await db.Addition.Where(c => c.Id == contract.AdditionId.Value).ExecuteUpdateAsync(setters => setters
                            .SetProperty(c => c.GeminiConnectedContractId, contract.ContractId)
                            .SetProperty(c => c.GeminiConnectedContractStatus, contract.Status), ct).ConfigureAwait(false);
                    }
                    else
                    {
                        await db.Project.Where(c => c.Id == contract.ProjectId).ExecuteUpdateAsync(setters => setters
                            .SetProperty(c => c.GeminiConnectedContractId, contract.ContractId)
                            .SetProperty(c => c.GeminiConnectedContractStatus, contract.Status), ct).ConfigureAwait(false);
                    }
                    db.Track(syncInfo);
                    await db.SaveChangesAsync(ct).ConfigureAwait(false);
                }).ConfigureAwait(false);
            }
        }
        /// <summary>
        /// Acts only when the stored contract is Deleted. It clears the stored contract row, resets
        /// the sync info in place, and nulls the model id so no old remote id is sent.
        /// </summary>
        private async Task TryResetDeletedContractStateAsync(ConnectedProjectScope scope, ContractSyncModel syncModel, CancellationToken ct)
        {
            var currentContract = await GetConnectedContractAsync(scope, ct).ConfigureAwait(false);
            if (currentContract is null || currentContract.Value.Status != GeminiConnectedContractStatus.Deleted)
            {
                return;
            }
            await ResetContractStateAsync(scope, ct).ConfigureAwait(false);
            ResetSyncInfo(syncModel.SyncInfo);
            syncModel.Model.Id = null!;
        }
        /// <summary>
        /// Clears the contract id and sets ToBeCreated on the same row that
        /// GetConnectedContractAsync reads: the addition row when there is an addition id,
        /// otherwise the project row.
        /// </summary>
        private async Task ResetContractStateAsync(ConnectedProjectScope scope, CancellationToken ct)
        {
            var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
            await using (db.ConfigureAwait(false))
            {
                await db.ExecuteInTransactionAsync(async () =>
                {
                    if (scope.AdditionId is not null)
                    {
                        await db.Addition.Where(c => c.Id == scope.AdditionId.Value).ExecuteUpdateAsync(setters => setters
                            .SetProperty(c => c.GeminiConnectedContractId, (Guid?)null)
                            .SetProperty(c => c.GeminiConnectedContractStatus, GeminiConnectedContractStatus.ToBeCreated), ct).ConfigureAwait(false);
                    }
                    else
                    {
                        await db.Project.Where(c => c.Id == scope.ProjectId).ExecuteUpdateAsync(setters => setters
                            .SetProperty(c => c.GeminiConnectedContractId, (Guid?)null)
                            .SetProperty(c => c.GeminiConnectedContractStatus, GeminiConnectedContractStatus.ToBeCreated), ct).ConfigureAwait(false);
                    }
                }).ConfigureAwait(false);
            }
        }

        /// <summary>
        /// The record is marked as added and given a new time-ordered version 7 id. Its stored
        /// request body, upload and download times, conflict and deleted flag are all cleared.
        /// </summary>
        private static void ResetSyncInfo(ProjectSyncInfo syncInfo)
        {
            syncInfo.MarkAsAdded();
            syncInfo.Id = Guid.CreateVersion7();
            syncInfo.RequestBody = null;
            syncInfo.UploadModified = null;
            syncInfo.DownloadModified = null;
            syncInfo.Conflict = null;
            syncInfo.IsDeleted = false;
        }
        /// <summary>
        /// Fetches posts modified remotely after the anchor and drops ids that are not Guids. For
        /// each id it keeps the latest normalized modified time. Example: id X seen at 10:00 and
        /// 10:05 maps to 10:05. A failed call yields an empty map, so no post gets the one-second
        /// adjustment.
        /// </summary>
        private async Task<Dictionary<Guid, DateTime>> GetExternalModifiedPostsAsync(ConnectedProjectScope scope, DateTime modifiedAfter, CancellationToken ct = default)
        {
            var result = await _projectsApi.GetModifiedPostsAsync(scope.OrganizationId, scope.GeminiConnectedProjectId, modifiedAfter, ct).ConfigureAwait(false);
            return result.Match(
                posts => posts
                    .Where(c => Guid.TryParse(c.Id, out _))
                    .Select(c => new { Id = new Guid(c.Id), c.Modified })
                    .GroupBy(c => c.Id)
                    .ToDictionary(c => c.Key, c => SyncInfoAnchor.Normalize(c.Max(e => e.Modified))),
                _ => new Dictionary<Guid, DateTime>());
        }
        /// <summary>
        /// Loads the download and upload times of every post sync row for the project and combines
        /// each pair with SyncInfoAnchor.Latest. It then takes Latest across all rows and
        /// normalizes the result. Null is returned for no rows, or when Latest yields null.
        /// </summary>
        private async Task<DateTime?> GetMaxDownloadModifiedForPostsAsync(ConnectedProjectScope scope, CancellationToken ct = default)
        {
            var db = await _dbContextFactory.CreateDbContextAsync(ct).ConfigureAwait(false);
            await using (db.ConfigureAwait(false))
            {
                var syncInfos = await db.ProjectSyncInfo
                    .Where(c => c.ProjectId == scope.ProjectId && c.Resource == SyncResource.Posts)
                    .Select(c => new
                    {
                        c.DownloadModified,
                        c.UploadModified
                    })
                    .ToListAsync(ct)
                    .ConfigureAwait(false);
                if (syncInfos.Count == 0)
                {
                    return null;
                }
                var anchor = SyncInfoAnchor.Latest(syncInfos
                    .Select(c => SyncInfoAnchor.Latest(c.DownloadModified, c.UploadModified)));
                return anchor is null
                    ? null
                    : SyncInfoAnchor.Normalize(anchor.Value);
            }
        }
    }
}
