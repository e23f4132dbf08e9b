/*
 * Reports whether the given outgoing invoice has at least one document flagged as printed.
 */
namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

public record HasPrintedDocuments(Guid OutgoingInvoiceId) : IRequest<bool>;

public class HasPrintedDocumentsHandler : IRequestHandler<HasPrintedDocuments, bool>
{
    private IApplicationDbContext db;

    public HasPrintedDocumentsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }


    public Task<bool> Handle(HasPrintedDocuments request, CancellationToken cancel)
    {
        // Both conditions must hold on the same row, so unprinted documents of this invoice give
        // false.
        return db.OutgoingInvoiceDocument.AnyAsync(p =>
            p.OutgoingInvoiceId == request.OutgoingInvoiceId && p.IsPrinted, cancel);
    }
}
