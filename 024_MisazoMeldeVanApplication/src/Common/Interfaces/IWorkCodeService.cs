/*
 * Lists available standards and downloads one by id. Work codes and their documents are read from
 * a DbConnection, such as the one a download result returns from GetConnection.
 */
using System.Data.Common;

namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface IWorkCodeService
{
    Task<List<Domain.Entities.Standard>> GetAvailableStandardsAsync();
    Task<IDownloadStandardResult> DownloadStandardAsync(Guid standardId);
    IEnumerable<Domain.Entities.WorkCode> GetWorkCodes(DbConnection connection);
    IEnumerable<Domain.Entities.WorkCodeDocument> GetWorkCodeDocuments(DbConnection connection);
}
