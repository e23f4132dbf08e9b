/*
 * Builds grouped income totals for one project's budgets, skipping rows that fail
 * Budget.IsNotOptAltExpAddExpr. Grouping and summing happen in the database.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetBudgetIncomeSummary(Guid ProjectId) : IRequest<List<BudgetIncomeSummary>>;

public class GetBudgetIncomeSummaryHandler : IRequestHandler<GetBudgetIncomeSummary, List<BudgetIncomeSummary>>
{
    private readonly IApplicationDbContext _db;

    public GetBudgetIncomeSummaryHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task<List<BudgetIncomeSummary>> Handle(GetBudgetIncomeSummary request, CancellationToken cancel)
    {
        // Rows are grouped by VAT rate plus the project's two flags. All rows share one project,
        // so the flags are constant and only the rate splits groups: budgets at rates 25 and 0
        // give two summaries. Each summary sums FixedPostPrice, VatAmount and PostPrice. When no
        // rows match, the result is an empty list.
        return _db.Budget.Where(b => b.ProjectId == request.ProjectId).Where(Domain.Entities.Budget.IsNotOptAltExpAddExpr)
            .GroupBy(b => new { b.VatRate, b.Project.IsPriceFixed, b.Project.IsBudgetLocked })
            .Select(g => new BudgetIncomeSummary
            {
                LockedPostPrice = g.Sum(c => c.FixedPostPrice),
                VatAmount = g.Sum(c => c.VatAmount),
                PostPrice = g.Sum(c => c.PostPrice),
                IsPriceFixed = g.Key.IsPriceFixed,
                IsBudgetLocked = g.Key.IsBudgetLocked,
                Vat = g.Key.VatRate
            }).ToListAsync(cancel);
    }
}
