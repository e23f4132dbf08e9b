/*
 * Each operation works on a ConnectedProjectScope, can be cancelled, and reports through its own
 * result type.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Infrastructure.Connected.Models;

namespace Misazo.MeldeVan.Infrastructure.Connected;

/// <summary>
/// Uploads a project, its contract and its posts to Gemini Connected.
/// </summary>
public interface IProjectUploader
{
    /// <summary>
    /// includePosts defaults to false, so posts are included only when asked for.
    /// </summary>
    Task<UploadProjectResult> UploadProjectAsync(ConnectedProjectScope scope, bool includePosts = false, CancellationToken ct = default);

    /// <summary>
    /// postSyncModels is optional and may be null.
    /// </summary>
    Task<UploadPostsResult> UploadPostsAsync(ConnectedProjectScope scope, List<PostSyncModel>? postSyncModels = null, CancellationToken ct = default);

    Task<UploadContractResult> UploadContractAsync(ConnectedProjectScope scope, CancellationToken ct = default);

    /// <summary>
    /// Returns a collection of scopes derived from the given one.
    /// </summary>
    Task<IReadOnlyCollection<ConnectedProjectScope>> GetTargetScopesAsync(ConnectedProjectScope scope, CancellationToken ct = default);
}
