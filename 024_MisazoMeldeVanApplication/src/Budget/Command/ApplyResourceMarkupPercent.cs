/*
 * Copies new markup percents from the given resources onto every calculation in the project's
 * budgets that uses them, recalculating each one. The resources themselves are tracked, so their
 * changes are saved with the budgets. An empty list returns true without any work. If any affected
 * budget is invoiced, it returns false and nothing is tracked or saved.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.Budget.Command;

public record ApplyResourceMarkupPercent(Guid ProjectId, List<Domain.Entities.Resource> Resources) : IRequest<bool>;

public class ApplyResourceMarkupPercentHandler : IRequestHandler<ApplyResourceMarkupPercent, bool>
{
    private readonly IApplicationDbContext db;

    public ApplyResourceMarkupPercentHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task<bool> Handle(ApplyResourceMarkupPercent request, CancellationToken cancel)
    {
        if (request.Resources is not { Count: > 0 })
            return true;

        var resources = request.Resources.ToDictionary(c => c.Id);
        // Only budgets with at least one calculation that references a given resource are loaded.
        var budgets = await db.Budget.Where(p => p.ProjectId == request.ProjectId && p.Calculation.Any(w => resources.Keys.Contains(w.ResourceId))).Include(p => p.Calculation).ToListAsync(cancel).ConfigureAwait(false);
        if (budgets.Any(p => p.IsInvoiced))
            return false;

        db.Track(request.Resources);

        var sc = new BudgetCalculator(await db.Project.SingleAsync(c => c.Id == request.ProjectId, cancel).ConfigureAwait(false));
        foreach (var budget in budgets)
        {
            foreach (var calc in budget.Calculation)
            {
                if (!resources.TryGetValue(calc.ResourceId, out var existingResource))
                    continue;

                calc.MarkupPercent = existingResource.MarkupPercent;
                sc.CalculationModified(calc, budget);
            }
        }

        db.Track(budgets.SelectMany(p => p.Calculation));
        db.Track(budgets);

        // Returns false when the save wrote no rows, for example when every markup was already
        // equal.
        return 0 < await db.SaveChangesAsync(cancel).ConfigureAwait(false);
    }
}
