/*
 * Carries sync state: the request body, nullable upload and download modification times, and a
 * conflict text.
 */
using System;

namespace Misazo.MeldeVan.Domain.Interfaces
{
    public interface ISyncInfo
    {
        string RequestBody { get; set; }

        DateTime? UploadModified { get; set; }

        DateTime? DownloadModified { get; set; }

        string Conflict { get; set; }
    }
}
