/*
 * A downloaded standard: its version byte, a database connection for reading it, and deletion of
 * the download.
 */
using System.Data.Common;

namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface IDownloadStandardResult
{
    byte Version { get; }

    DbConnection GetConnection();
    void DeleteDownload();
}
