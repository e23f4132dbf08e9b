/*
 * Raises the post price of each eligible budget by the request's TotalPrice read as a percentage,
 * then recalculates it. The recalculation uses the project's calculator and the direct-cost
 * resource. Budgets that cannot be priced, are price-locked, invoiced or expired, or have zero
 * quantity, keep their price. True means at least one row was saved.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.Budget.Command;

using Misazo.MeldeVan.Domain.Entities;

public class AdjustPriceHandler(IApplicationDbContext db) : IRequestHandler<AdjustPrice, bool>
{
	public async Task<bool> Handle(AdjustPrice request, CancellationToken cancel)
	{
		if (request.BudgetIds is { Length: > 0 })
		{
			var calculator = new BudgetCalculator(request.Project);
			var directCost = await db.Resource.SingleAsync(p => p.Id == Resource.DirectCostId, cancel).ConfigureAwait(false);

			var budgets = await db.Budget
				.Where(p => request.BudgetIds.Contains(p.Id))
				.Include(p => p.Calculation)
				.ToListAsync(cancel).ConfigureAwait(false);

			foreach (var budget in budgets.Where(p => p.CanBePriced && !p.IsPriceLocked && !p.IsInvoiced))
			{
				if (!budget.ExpiredRevNr.HasValue && budget.Quantity != 0)
				{
					// For example, PostPrice 200 with TotalPrice 10 gives 200 + 10 * 200 / 100 =
					// 220.
					budget.PostPrice += request.TotalPrice * budget.PostPrice / 100;
					calculator.BudgetModified(budget, directCost);

					db.Track(budget.Calculation!);
				}
			}

			db.Track(budgets);

			var rows = await db.SaveChangesAsync(cancel).ConfigureAwait(false);
			// An empty id list returns false without touching the database.
			return rows > 0;
		}

		return false;
	}
}
