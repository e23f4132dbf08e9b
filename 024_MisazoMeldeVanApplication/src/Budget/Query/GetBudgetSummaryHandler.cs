/*
 * Sums one project's budget rows, after filtering them with Budget.IsNotOptAltExpAddExpr, into a
 * single BudgetSummary that also carries the project's price-fixed and budget-locked flags, all
 * computed in one database query.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

public class GetBudgetSummaryHandler(IApplicationDbContext db) : IRequestHandler<GetBudgetSummary, BudgetSummary>
{
    public async Task<BudgetSummary> Handle(GetBudgetSummary request, CancellationToken cancel)
    {
        var summaryQuery = db.Budget
            .Where(b => b.ProjectId == request.ProjectId)
            .Where(Domain.Entities.Budget.IsNotOptAltExpAddExpr)
            .GroupBy(b => new { b.ProjectId, b.Project.IsPriceFixed, b.Project.IsBudgetLocked })
            .Select(g => new BudgetSummary
            {
                PostPrice = g.Sum(c => c.PostPrice),
                PostCost = g.Sum(c => c.PostCost),
                FixedPostPrice = g.Sum(c => c.FixedPostPrice),
                FixedPostCost = g.Sum(c => c.FixedPostCost),
                IsPriceFixed = g.Key.IsPriceFixed,
                IsBudgetLocked = g.Key.IsBudgetLocked
            });
        
        var summary = await summaryQuery.FirstOrDefaultAsync(cancel).ConfigureAwait(false);

        // With no matching rows the query yields no group, so an empty BudgetSummary is returned
        // instead of null.
        return summary ?? new BudgetSummary();
    }
}
