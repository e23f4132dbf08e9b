/*
 * Replaces the given invoice's item collection with its stored items, each with Budget included,
 * then calls AcceptChanges on that collection.
 */
namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

public record LoadInvoiceItems(Domain.Entities.OutgoingInvoice Invoice) : IRequest;

public class LoadInvoiceItemsHandler(IApplicationDbContext db) : IRequestHandler<LoadInvoiceItems>
{
    public async Task Handle(LoadInvoiceItems request, CancellationToken cancel)
    {
        var inv = request.Invoice;
        // Any items held before are overwritten, and the passed entity is changed instead of data
        // being returned.
        inv.OutgoingInvoiceItem = await db.OutgoingInvoiceItem.Where(c => c.OutgoingInvoiceId == request.Invoice.Id)
            .Include(p => p.Budget)
            .ToListAsync(cancel).ConfigureAwait(false);

        request.Invoice.OutgoingInvoiceItem.AcceptChanges(true);
    }
}
