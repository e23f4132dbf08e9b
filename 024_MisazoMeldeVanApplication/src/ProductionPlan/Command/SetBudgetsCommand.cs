/*
 * Synchronizes a production plan's items with a requested list of budget lines. Items whose budget
 * is missing from the list are soft-deleted, lines for new budgets become new items, and items
 * still listed take the new task percent. Existing items and budget quantities are read first,
 * then all writes happen inside one ExecuteInTransactionAsync call and one save.
 */
using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.ProductionPlan.Command;

/// <summary>
/// TaskPercent is a percentage of the budget quantity, divided by 100 wherever it is applied.
/// </summary>
public record BudgetLine(Guid BudgetId, decimal TaskPercent);
/// <summary>
/// Set budgets from tree to production plan
/// </summary>
/// <param name="ProductionPlanId">Plan identifier</param>
/// <param name="Budgets">List of new or existing group budget link to production plans</param>
public record SetBudgets(Guid ProductionPlanId, List<BudgetLine> Budgets) : IRequest;

/// <summary>
/// Handles request for <see cref="SetBudgets"/> 
/// </summary>
public class SetBudgetsHandler(IApplicationDbContext db) : IRequestHandler<SetBudgets>
{
    /// <inheritdoc />
    public async Task Handle(SetBudgets request, CancellationToken cancel)
    {
        var items = await db.ProductionPlanItem
            .Where(p => p.ProductionPlanId == request.ProductionPlanId)
            .ToArrayAsync(cancel).ConfigureAwait(false);

        var budgetIds = items.Select(p => p.BudgetId).ToArray();

        // For existing budgets A and B and requested B and C, A lands in deleted and C in added,
        // while B is updated below.
        var deleted = budgetIds.Where(id => request.Budgets.All(w => w.BudgetId != id) ).ToArray();

        var added = request.Budgets.Where(p => !budgetIds.Contains(p.BudgetId)).ToArray();

        // The original task quantity is the task percent of the post's quantity, e.g. 50 % of 4 gives 2.
        var requestedIds = request.Budgets.Select(p => p.BudgetId).ToArray();
        // Every requested budget id must exist in Budget, otherwise the indexer lookups below
        // throw KeyNotFoundException.
        var quantities = await db.Budget.Where(p => requestedIds.Contains(p.Id)).Select(p => new { p.Id, p.Quantity })
            .ToDictionaryAsync(p => p.Id, p => p.Quantity, cancel).ConfigureAwait(false);

        await db.ExecuteInTransactionAsync(async () =>
        {
            await db.SoftDeleteAsync<ProductionPlanItem>(
                    c => c.ProductionPlanId == request.ProductionPlanId && deleted.Contains(c.BudgetId), cancel)
                .ConfigureAwait(false);

            foreach (var i in added)
            {
                // Each new item gets a version 7 Guid, which is ordered by creation time.
                db.Track(new ProductionPlanItem
                {
                    Id = Guid.CreateVersion7(),
                    BudgetId = i.BudgetId,
                    ProductionPlanId = request.ProductionPlanId,
                    TaskPercent = i.TaskPercent,
                    OriginalTaskQuantity = quantities[i.BudgetId] * i.TaskPercent / 100
                });
            }

            foreach (var item in items)
            {
                // Only items whose budget is still requested are changed; with duplicate lines for
                // one budget the first one wins.
                var line = request.Budgets.FirstOrDefault(p => p.BudgetId == item.BudgetId);
                if (line != null)
                {
                    item.TaskPercent = line.TaskPercent;
                    item.OriginalTaskQuantity = quantities[item.BudgetId] * line.TaskPercent / 100;
                    db.Track(item);
                }
            }

            await db.SaveChangesAsync(cancel).ConfigureAwait(false);
        }).ConfigureAwait(false);
    }
}
