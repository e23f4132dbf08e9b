/*
 * Answers a request for one project, or one addition of it, with budget statistics. The handler
 * loads the current priceable budget lines, each with its calculation price sum, in one query. It
 * then works out counts, totals, margin and markup in memory.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Statistics.Models;

namespace Misazo.MeldeVan.Application.Statistics.Query;

public record GetBudgetComparativeInfo(Guid ProjectId, Guid? AdditionId = null) : IRequest<BudgetComparativeInfo>;

public class GetBudgetComparativeInfoHandler : IRequestHandler<GetBudgetComparativeInfo, BudgetComparativeInfo>
{
    private readonly IApplicationDbContext _db;

    public GetBudgetComparativeInfoHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<BudgetComparativeInfo> Handle(GetBudgetComparativeInfo request, CancellationToken cancel)
    {
        // A null AdditionId matches only lines without an addition, and lines with an ExpiredRevNr
        // are left out.
        var budgets = await _db.Budget
            .Where(p => p.ProjectId == request.ProjectId &&
                        p.AdditionId == request.AdditionId &&
                        p.CanBePriced &&
                        p.ExpiredRevNr == null)
            .Select(p => new
            {
                p.Quantity,
                p.PostPrice,
                p.PostCost,
                CalcPostPrice = p.Calculation.Sum(w => w.PostPrice),
            })
            .ToListAsync(cancel).ConfigureAwait(false);


        var result = new BudgetComparativeInfo
        {
            BudgetTotalCount = budgets.Count,
            BudgetCalculatedCount = budgets.Count(p => p.PostPrice != 0),
            BudgetNotCalculatedCount = budgets.Count(p => p is { PostPrice: 0, Quantity: not 0m}),
            BudgetInvalidCount = budgets.Count(p => Math.Abs(p.PostPrice - p.CalcPostPrice) >= 0.01m),
            TotalCost = budgets.Sum(p => p.PostCost),
            TotalPrice = budgets.Sum(p => p.PostPrice),
            ContributionMargin = budgets.Sum(p => p.PostPrice - p.PostCost),
        };

        // Cost 200 with margin 50 gives 25; zero cost gives 0 rather than dividing by zero.
        result.MarkupPercent = result.TotalCost == 0
            ? 0
            : result.ContributionMargin /  result.TotalCost * 100;

        return result;
    }
}
