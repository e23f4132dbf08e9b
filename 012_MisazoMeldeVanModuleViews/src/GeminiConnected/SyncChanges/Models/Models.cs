/*
 * Plain data models for the sync-changes view: a Post holds one item's connection, change, upload
 * and error state, and UploadResult pairs posts with an optional conflict.
 */
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges.Models;

public class Post
{
    public string? PostNr { get; set; }
    public Guid Id { get; set; }
    public bool Connected { get; set; }
    public bool Changed { get; set; }
    public DateTime? UploadDate { get; set; }
    /// <summary>
    /// Starts as an empty array, so it is non-null unless set otherwise.
    /// </summary>
    public string[] ValidationErrors { get; set; } = [];
    public string? HttpError { get; set; }
}

public class UploadResult
{
    public List<Post>? Posts { get; set; }
    public HttpConflict? Error { get; set; }
}
