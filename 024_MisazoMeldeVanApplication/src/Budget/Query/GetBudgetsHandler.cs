/*
 * Loads the budgets of one project and addition. Measurement and invoicing totals are computed in
 * the same database query and then copied onto each budget entity.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

public class GetBudgetsHandler : IRequestHandler<GetBudgets, List<Domain.Entities.Budget>>
{
    private readonly IApplicationDbContext db;

    public GetBudgetsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task<List<Domain.Entities.Budget>> Handle(GetBudgets request, CancellationToken cancel)
    {
        // The anonymous projection has the database compute the totals and the closing date beside
        // each budget row. The copy onto the entity runs in memory after ToListAsync.
        return (await db.Budget.Where(c => c.ProjectId == request.ProjectId && c.AdditionId == request.AdditionId)
            .Select(p => new
            {
                p,
                ProducedQuantity = p.MeasurementItem.Sum(w => w.Quantity),
                ClosingMeasurementDate = p.MeasurementItem.Where(w => w.IsClosing).Select(w => w.Date).FirstOrDefault(),
                InvoicedQuantity = p.OutgoingInvoiceItem.Any()
                    ? (decimal?)p.OutgoingInvoiceItem.Sum(w => w.PeriodQuantity)
                    : null,
                InvoicedPrice = p.OutgoingInvoiceItem.Sum(w => w.PeriodPostPrice)
            }).ToListAsync(cancel))
            .Select(p =>
            {
                p.p.ProducedQuantity = p.ProducedQuantity;
                p.p.ClosingMeasurementDate = p.ClosingMeasurementDate;
                // A null quantity means the budget has no invoice items. It is stored as 0 with
                // HasInvoiceRows false, which keeps it distinct from invoice items that sum to 0.
                p.p.InvoicedQuantity = p.InvoicedQuantity ?? 0;
                p.p.InvoicedPrice = p.InvoicedPrice;
                p.p.HasInvoiceRows = p.InvoicedQuantity.HasValue;
                return p.p;
            }).ToList();
    }
}
