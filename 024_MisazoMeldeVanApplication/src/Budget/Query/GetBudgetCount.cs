/*
 * Counts, in the database, the Budget rows of one project that also satisfy
 * Budget.IsNotOptAltExpAddExpr.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetBudgetCount(Guid ProjectId) : IRequest<int>;

public class GetBudgetCountHandler : IRequestHandler<GetBudgetCount, int>
{
    private readonly IApplicationDbContext _db;

    public GetBudgetCountHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task<int> Handle(GetBudgetCount request, CancellationToken cancel)
    {
        // The shared filter and the project predicate are merged with And into one expression, so
        // EF Core can translate both into a single count query. The task is returned without
        // awaiting it.
        return _db.Budget
            .Where(Domain.Entities.Budget.IsNotOptAltExpAddExpr.And(p => p.ProjectId == request.ProjectId))
            .CountAsync(cancel);
    }
}
