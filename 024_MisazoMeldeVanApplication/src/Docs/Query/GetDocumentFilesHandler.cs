/*
 * Loads the raw file bytes for a set of document ids, returning an empty list when no ids are
 * given. Measurement requests read through the measurement link rows in SequenceNr order; every
 * other type reads the Document rows directly, in name order.
 */
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Docs.Query;

public class GetDocumentFilesHandler : IRequestHandler<GetDocumentFiles, List<byte[]>>
{
    private readonly IApplicationDbContext db;

    public GetDocumentFilesHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    /// <summary>
    /// Both queries run synchronously through ToList, and the list is wrapped in an already
    /// completed task, so the cancellation token is not consulted. The measurement branch matches
    /// on the link's DocumentId, so a document linked to several measurement items is returned once
    /// per link.
    /// </summary>
    public Task<List<byte[]>> Handle(GetDocumentFiles request, CancellationToken cancel)
        => Task.FromResult(request.Type switch
        {
            DocumentType.Measurement => request.DocumentIds.Any()
                ? db.MeasurementItemDocument.Where(c => request.DocumentIds.Contains(c.DocumentId))
                    .OrderBy(p => p.SequenceNr).Select(c => c.Document.FileBody).ToList()
                : [],
            _ => request.DocumentIds.Any()
                ? db.Document.Where(c => request.DocumentIds.Contains(c.Id))
                    .OrderBy(p => p.Name).Select(c => c.FileBody).ToList()
                : []
        });
}
