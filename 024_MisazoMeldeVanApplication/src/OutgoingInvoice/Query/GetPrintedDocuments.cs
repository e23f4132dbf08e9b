/*
 * Returns the file bodies of one outgoing invoice's printed PDF documents, ordered by SequenceNr.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

public record GetPrintedDocuments(System.Guid OutgoingInvoiceId) : IRequest<List<byte[]>>;

public class GetPrintedDocumentsHandler : IRequestHandler<GetPrintedDocuments, List<byte[]>>
{
    IApplicationDbContext db;
    public GetPrintedDocumentsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public Task<List<byte[]>> Handle(GetPrintedDocuments request, CancellationToken cancel)
    {
        // The query runs synchronously and its list is wrapped in a completed task; an invoice
        // without matching documents yields an empty list.
        return Task.FromResult(db.OutgoingInvoiceDocument.Where(p => p.OutgoingInvoiceId == request.OutgoingInvoiceId && p.IsPrinted && p.Document.FileType == ".pdf").OrderBy(p => p.SequenceNr).Select(p => p.Document.FileBody).ToList());
    }
}
