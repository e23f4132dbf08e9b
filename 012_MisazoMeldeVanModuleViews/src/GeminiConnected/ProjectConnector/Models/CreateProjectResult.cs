/*
 * Holds the result of creating a project: whether it synced, an optional HTTP conflict, and counts
 * of uploaded and failed posts. The parameterless constructor leaves these at false, null and
 * zero.
 */
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectConnector.Models;

public class CreateProjectResult
{
    public CreateProjectResult()
    {
    }

    public CreateProjectResult(bool hasSynced, HttpConflict? conflict, int uploadedPosts, int failedPosts)
    {
        HasSynced = hasSynced;
        Conflict = conflict;
        UploadedPosts = uploadedPosts;
        FailedPosts = failedPosts;
    }

    public bool HasSynced { get; }
    public HttpConflict? Conflict { get; }
    public int UploadedPosts { get; }
    public int FailedPosts { get; }
}
