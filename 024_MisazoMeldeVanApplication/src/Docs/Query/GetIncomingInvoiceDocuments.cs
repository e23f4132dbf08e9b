/*
 * Lists the documents linked to one incoming invoice as lightweight Document objects that carry
 * the id, name, file type and checksum, without file bodies.
 */
using Misazo.MeldeVan.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Docs.Query;

public record GetIncomingInvoiceDocuments(Guid IncomingInvoiceId) : IRequest<List<Document>>;
public class GetIncomingInvoiceDocumentsHandler : IRequestHandler<GetIncomingInvoiceDocuments, List<Document>>
{
    private readonly IApplicationDbContext db;

    public GetIncomingInvoiceDocumentsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    /// <summary>
    /// An unknown invoice id yields an empty list. Sorting happens after the projection, on the new
    /// object's Name, which is copied from the linked document.
    /// </summary>
    public Task<List<Document>> Handle(GetIncomingInvoiceDocuments request, CancellationToken cancel)
        => db.IncomingInvoiceDocument.Where(p => p.IncomingInvoiceId == request.IncomingInvoiceId)
            .Select(p => new Document { Id = p.Document.Id, Name = p.Document.Name, FileType = p.Document.FileType, Checksum = p.Document.Checksum })
            .OrderBy(p => p.Name).ToListAsync(cancel);
}
