/*
 * Sums the post prices of one project's budget rows that pass the domain's IsNotOptAltExpExpr
 * filter, and returns zero when no rows match.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetBudgetPostPriceSum(
    Guid ProjectId,
    Guid? AdditionId = null
) : IRequest<decimal>;

public class GetBudgetPostPriceSumHandler : IRequestHandler<GetBudgetPostPriceSum, decimal> {
    private readonly IApplicationDbContext _db;

    public GetBudgetPostPriceSumHandler(IApplicationDbContext db) {
        _db = db;
    }

    public async Task<decimal> Handle(GetBudgetPostPriceSum request, CancellationToken cancel) {
        // Combining the shared filter with the project and addition match keeps the whole
        // condition in one expression that runs in the database.
        var q = Domain.Entities.Budget.IsNotOptAltExpExpr.And(p =>
            p.ProjectId == request.ProjectId &&
            p.AdditionId == request.AdditionId
        );
        // Casting to decimal? lets an empty set sum to null rather than fail, and that null
        // becomes 0.
        var sum = await _db.Budget
            .Where(q)
            .SumAsync(c => (decimal?)c.PostPrice, cancel)
            .ConfigureAwait(false);
        return sum ?? 0m;
    }
}
