/*
 * Lists the documents attached to one measurement item, in the order given by the link rows,
 * without file bodies.
 */
using Misazo.MeldeVan.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Docs.Query;

public record GetMeasurementDocuments(Guid MeasurementItemId) : IRequest<List<Document>>;
public class GetMeasurementDocumentsHandler : IRequestHandler<GetMeasurementDocuments, List<Document>>
{
    private readonly IApplicationDbContext db;

    public GetMeasurementDocumentsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    /// <summary>
    /// IsPrinted and SequenceNr come from the link row, not the document itself, so the same
    /// document can show different values under different items. Unlike the invoice queries,
    /// FileName is also copied.
    /// </summary>
    public Task<List<Document>> Handle(GetMeasurementDocuments request, CancellationToken cancel)
        => db.MeasurementItemDocument.Where(p => p.MeasurementItemId == request.MeasurementItemId).OrderBy(p => p.SequenceNr)
            .Select(p => new Document { Id = p.Document.Id, Name = p.Document.Name, FileName = p.Document.FileName, FileType = p.Document.FileType, IsPrinted = p.IsPrinted, SequenceNr = p.SequenceNr, Checksum = p.Document.Checksum }).ToListAsync(cancel);
}
