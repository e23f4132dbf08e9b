/*
 * Lists the documents attached to one outgoing invoice, in the order given by the invoice's link
 * rows, without file bodies.
 */
using Misazo.MeldeVan.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Docs.Query;

public record GetOutgoingInvoiceDocuments(Guid OutgoingInvoiceId) : IRequest<List<Document>>;
public class GetOutgoingInvoiceDocumentsHandler : IRequestHandler<GetOutgoingInvoiceDocuments, List<Document>>
{
    private readonly IApplicationDbContext db;

    public GetOutgoingInvoiceDocumentsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    /// <summary>
    /// IsPrinted and SequenceNr are taken from the link row rather than the document. FileName is
    /// not copied here, unlike the measurement query.
    /// </summary>
    public Task<List<Document>> Handle(GetOutgoingInvoiceDocuments request, CancellationToken cancel)
        => db.OutgoingInvoiceDocument.Where(p => p.OutgoingInvoiceId == request.OutgoingInvoiceId).OrderBy(p => p.SequenceNr)
            .Select(p => new Document { Id = p.Document.Id, Name = p.Document.Name, FileType = p.Document.FileType, IsPrinted = p.IsPrinted, SequenceNr = p.SequenceNr, Checksum = p.Document.Checksum }).ToListAsync(cancel);
}
