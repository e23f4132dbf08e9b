/*
 * Copies each linked resource's current markup percent onto the calculations of the requested
 * budgets that are not invoiced, skipping calculations with a predefined resource, then
 * recalculates and saves. Budgets are loaded with their calculations, and the markups are read in
 * one query for the distinct resource ids. Each calculation is updated and passed to
 * BudgetCalculator before both collections are tracked and saved.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Domain.Services;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Budget.Command;

public record ChangeCalculationMarkupPercent(Guid[] BudgetIds, IReadonlyProject Project) : IRequest<bool>;

public class ChangeCalculationMarkupPercentHandler(IApplicationDbContext db) : IRequestHandler<ChangeCalculationMarkupPercent, bool>
{
    public async Task<bool> Handle(ChangeCalculationMarkupPercent request, CancellationToken cancel)
    {
        // A null or empty id array returns false without a database query.
        if ((request.BudgetIds?.Length ?? 0) <= 0) return false;

        var budgets = await db.Budget.Where(p => request.BudgetIds.Contains(p.Id) && p.IsInvoiced == false).Include(p => p.Calculation).ToListAsync(cancel);
        // Each calculation is kept with its owning budget because CalculationModified needs both.
        var r = budgets.Where(b => b.HasCalculations).SelectMany(b => from c in b.Calculation where c.HasPredefinedResource == false select (b, c)).ToList();
        if (r.Count == 0) return false;

        List<Guid> resourceIds = [.. r.Select(c => c.c.ResourceId).Distinct()];
        var markupDict = await db.Resource.Where(c => resourceIds.Contains(c.Id)).Select(c => new { c.Id, c.MarkupPercent }).ToDictionaryAsync(c => c.Id, c => c.MarkupPercent, cancel);

        var calc = new BudgetCalculator(request.Project);
        foreach (var (b, c) in r)
        {
            c.MarkupPercent = markupDict[c.ResourceId];
            calc.CalculationModified(c, b); // Must be before SaveChangesAsync() (change tracking)
        }
        db.Track(budgets.SelectMany(p => p.Calculation));
        db.Track(budgets);

        // Returns true only when at least one row was written.
        return await db.SaveChangesAsync(cancel) > 0;
    }
}
