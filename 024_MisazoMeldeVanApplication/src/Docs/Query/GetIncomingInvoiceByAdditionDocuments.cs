/*
 * Finds the PDF documents of incoming invoices that have at least one item pointing at any of the
 * given addition ids. A first query collects the distinct invoice ids, and a second loads those
 * invoices' document links as Document objects without file bodies, sorted by name.
 */
using Misazo.MeldeVan.Domain.Entities;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Docs.Query;

public record GetIncomingInvoiceByAdditionDocuments(Guid[] AdditionIds) : IRequest<List<Document>>;
public class GetIncomingInvoiceByAdditionDocumentsHandler : IRequestHandler<GetIncomingInvoiceByAdditionDocuments, List<Document>>
{
    private readonly IApplicationDbContext db;

    public GetIncomingInvoiceByAdditionDocumentsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task<List<Document>> Handle(GetIncomingInvoiceByAdditionDocuments request, CancellationToken cancel)
    {
        // A null or empty id array skips both queries and falls through to the empty list.
        if(request.AdditionIds is { Length: > 0 })
        {
            // Items without an AdditionId are excluded before the membership test, and Distinct
            // keeps an invoice whose items point at several requested additions from being listed
            // twice.
            var IncomingInvoiceIds = await db.IncomingInvoiceItem
                .Where(p => p.AdditionId.HasValue && request.AdditionIds.Contains(p.AdditionId.Value))
                .Select(p => p.IncomingInvoiceId).Distinct().ToArrayAsync(cancel).ConfigureAwait(false);

            // When no invoice item matches, the document query is skipped.
            if(IncomingInvoiceIds is { Length: > 0 })
                return await db.IncomingInvoiceDocument.Where(p => IncomingInvoiceIds.Contains(p.IncomingInvoiceId) && p.Document.FileType == ".pdf")
                    .Select(p => new Document
                    {
                        Id = p.Document.Id, Name = p.Document.Name, FileType = p.Document.FileType, Checksum = p.Document.Checksum,
                        Info = $"{p.IncomingInvoice.CustomerName} {p.IncomingInvoice.InvoiceNr} {p.IncomingInvoice.InvoiceDate:d} {p.IncomingInvoice.Amount:n2}"
                    }).OrderBy(p => p.Name).ToListAsync(cancel);
        }
        return [];
    }
}
