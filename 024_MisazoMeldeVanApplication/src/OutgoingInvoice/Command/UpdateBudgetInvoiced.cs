/*
 * Recomputes the invoiced flag of budgets referenced by outgoing invoice items, either for a whole
 * invoice or for one item. Two reads collect budget ids, then two bulk updates in one transaction
 * clear and set the flag. The result is true when any budget row changed.
 */
using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;
public record UpdateBudgetInvoiced(Guid InvoiceId, Guid? InvoiceItemId) : IRequest<bool>;

public class UpdateBudgetInvoicedHandler(IApplicationDbContext db) : IRequestHandler<UpdateBudgetInvoiced, bool>
{
    public async Task<bool> Handle(UpdateBudgetInvoiced request, CancellationToken cancel)
    {
        var predicate = PredicateBuilder.True<OutgoingInvoiceItem>();

        // When an item id is given, the invoice id is not used as a filter.
        predicate = request.InvoiceItemId == null
            ? predicate.And(c => c.OutgoingInvoiceId == request.InvoiceId)
            : predicate.And(c => c.Id == request.InvoiceItemId.Value);

        // Lines with a nonzero quantity keep their budget invoiced; budgets not yet flagged are set.
        var invoicedBudgetIds = await db.OutgoingInvoiceItem
            .Where(predicate.And(c => c.TotalQuantity != 0))
            .Select(c => c.BudgetId)
            .ToListAsync(cancel).ConfigureAwait(false);

        // Only budgets already flagged are collected, so the clearing update never targets a row
        // that is already false.
        var nonInvoicedBudgetIds = await db.OutgoingInvoiceItem
            .Where(predicate.And(c => c.TotalQuantity == 0 && c.Budget.IsInvoiced))
            .Select(c => c.BudgetId)
            .ToListAsync(cancel).ConfigureAwait(false);

        var affected = 0;

        await db.ExecuteInTransactionAsync(async () =>
        {
            // A budget named by both a zero-quantity line and a nonzero line stays invoiced. For
            // example, lines on X qty 2, X qty 0 and Y qty 0 (Y flagged) clear only Y.
            affected += await db.Budget.Where(p => !invoicedBudgetIds.Contains(p.Id) && nonInvoicedBudgetIds.Contains(p.Id))
                .ExecuteUpdateAsync(setter => setter.SetProperty(p => p.IsInvoiced, false), cancel).ConfigureAwait(false);
            // Budgets already flagged are skipped, so affected counts only real changes.
            affected += await db.Budget.Where(p => invoicedBudgetIds.Contains(p.Id) && !p.IsInvoiced)
                .ExecuteUpdateAsync(setter => setter.SetProperty(p => p.IsInvoiced, true), cancel).ConfigureAwait(false);
        }).ConfigureAwait(false);

        return affected > 0;
    }
}
