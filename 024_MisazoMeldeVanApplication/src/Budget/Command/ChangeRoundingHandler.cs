using MediatR;
using Microsoft.EntityFrameworkCore;
using System;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.Budget.Command
{
	/// <summary>
	/// Represents a command handler containing business logic which is responsible for changing the rounding type for the budget.
	/// </summary>
	public class ChangeRoundingHandler : IRequestHandler<ChangeRounding, bool>
	{
		private IApplicationDbContext db;

		/// <summary>
		/// Creates a new <see cref="ChangeRoundingHandler"/> instance.
		/// </summary>
		/// <param name="db">Entity Framework database access.</param>
		public ChangeRoundingHandler(IApplicationDbContext db) => this.db = db;

		#region IRequestHandler

		/// <summary>
		/// Executes the request and returns a result of change rounding on budget operation.
		/// </summary>
		/// <param name="request">Query parameters.</param>
		/// <param name="cancel">Cancellation token.</param>
		/// <returns>True if the rounding has been successfully changed, or False otherwise.</returns>
		public async Task<bool> Handle(ChangeRounding request, CancellationToken cancel)
		{
			// A null or empty id list returns false before any database access, so no query or
			// save runs.
			if ((request.BudgetIds?.Length ?? 0) <= 0) return false;
			var budgetCalculator = new BudgetCalculator(request.Project);
			// SingleAsync throws if the direct cost resource row is missing or duplicated, so the
			// whole request fails rather than recalculating without it.
			var directCost = await db.Resource.SingleAsync(p => p.Id == Domain.Entities.Resource.DirectCostId, cancel).ConfigureAwait(false);
			var budgets = await db.Budget
				.Where(p => request.BudgetIds.Contains(p.Id) && p.CanBePriced && !p.IsInvoiced)
				.Include(p => p.Calculation)
				.ToListAsync(cancel)
				.ConfigureAwait(false);

			// Ids with no matching budget are silently skipped; the result only reflects the
			// budgets actually found.
			foreach (var budget in budgets)
			{
				budget.RoundingAppliedTo = request.Rounding;
				budget.RoundingPrecision = request.Precision;

				// Rounding and precision are set first because the recalculation reads them from
				// the budget.
				budgetCalculator.BudgetModified(budget, directCost);
				db.Track(budget.Calculation);
			}

			db.Track(budgets);

			// Returns false when nothing was written, including when no requested id matched a
			// budget.
			return await db.SaveChangesAsync(cancel).ConfigureAwait(false) > 0;
		}

		#endregion
	}
}
