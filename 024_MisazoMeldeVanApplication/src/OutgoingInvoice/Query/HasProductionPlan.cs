/*
 * Tells whether any item of the given outgoing invoice belongs to a budget that has production
 * plan items.
 */
namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

public record HasProductionPlan(Guid OutgoingInvoiceId) : IRequest<bool>;

public class HasProductionPlanHandler : IRequestHandler<HasProductionPlan, bool>
{
    private IApplicationDbContext db;

    public HasProductionPlanHandler(IApplicationDbContext db)
    {
        this.db = db;
    }


    public Task<bool> Handle(HasProductionPlan request, CancellationToken cancel)
    {
        // The Budget-to-ProductionPlanItem navigation runs inside one query, and an invoice with
        // no items returns false.
        return db.OutgoingInvoiceItem.AnyAsync(
            p => p.OutgoingInvoiceId == request.OutgoingInvoiceId && p.Budget.ProductionPlanItem.Any(), cancel);
    }
}
