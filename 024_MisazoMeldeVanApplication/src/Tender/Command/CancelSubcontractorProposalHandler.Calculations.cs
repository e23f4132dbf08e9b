using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.Tender.Command;

public partial class CancelSubcontractorProposalHandler
{
    /// <summary>
    /// Removes the tender's price request calculations (with their direct children and their tender
    /// relations) from each budget, then recalculates the budget, as DeleteCalculations does for
    /// the calculations it is allowed to delete.
    /// </summary>
    private async Task CancelCalculationsAsync(Domain.Entities.Tender tender, List<Domain.Entities.Budget> budgets, BudgetCalculator calculator, CancellationToken cancel)
    {
        foreach (var budget in budgets)
        {
            var keys = budget.Calculation
                .Where(c => c.TenderCalculationRelation.Any(t => t.TenderId == tender.Id))
                .Select(c => c.Id).ToArray();
            var calculationIds = keys
                .Concat(budget.Calculation.Where(c => c.ParentId != null && keys.Contains(c.ParentId.Value)).Select(c => c.Id))
                .ToArray();

            await context.SoftDeleteAsync<TenderCalculationRelation>(t => t.TenderId == tender.Id && calculationIds.Contains(t.CalculationId), cancel).ConfigureAwait(false);
            await context.SoftDeleteAsync<Calculation>(c => calculationIds.Contains(c.Id), cancel).ConfigureAwait(false);

            budget.Calculation.RemoveAll(c => calculationIds.Contains(c.Id));
            calculator.CalculationsDeleted(budget);

            context.Track(budget);
            context.Track(budget.Calculation);
        }

        await context.SaveChangesAsync(cancel).ConfigureAwait(false);
    }
}
