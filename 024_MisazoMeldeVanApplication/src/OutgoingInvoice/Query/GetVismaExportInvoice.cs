/*
 * Loads one VismaExportInvoice by id through the database context. When no row matches, it returns
 * a fresh, empty instance instead of null.
 */
namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

using Misazo.MeldeVan.Domain.Entities;

public record GetVismaExportInvoice(Guid InvoiceId) : IRequest<VismaExportInvoice>;

public class GetVismaExportInvoiceHandler(IApplicationDbContext db) : IRequestHandler<GetVismaExportInvoice, VismaExportInvoice>
{
    public async Task<VismaExportInvoice> Handle(GetVismaExportInvoice request, CancellationToken cancel)
    {
        // Callers never get null, so a missing id gives a default-constructed object.
        return await db.VismaExportInvoice.Where(c => c.Id == request.InvoiceId).FirstOrDefaultAsync(cancel) ??
               new VismaExportInvoice();
    }
}
