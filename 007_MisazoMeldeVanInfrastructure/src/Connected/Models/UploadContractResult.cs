/*
 * Carries whether a contract reached a synced state and the HTTP error, if any, from uploading it.
 */
using Misazo.MeldeVan.Http;

namespace Misazo.MeldeVan.Infrastructure.Connected.Models;

public class UploadContractResult
{
    public bool HasSynced { get; set; }
    public IHttpError UploadError { get; set; }
}
