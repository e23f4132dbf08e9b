/*
 * Extends the post counts with the project's own synced flag and upload error.
 */
using Misazo.MeldeVan.Http;

namespace Misazo.MeldeVan.Infrastructure.Connected.Models;

public class UploadProjectResult : UploadPostsResult
{
    public bool HasSynced { get; set; }
    public IHttpError ProjectUploadError { get; set; }
}
