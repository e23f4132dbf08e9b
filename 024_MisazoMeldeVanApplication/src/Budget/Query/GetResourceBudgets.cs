/*
 * Maps a project and a list of resource ids to the distinct ids of budgets that have a calculation
 * for any of those resources. It is a MediatR request paired with a handler that queries the
 * calculations.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetResourceBudgets(Guid ProjectId, Guid[] ResourceIds) : IRequest<Guid[]>;

public class GetResourceBudgetsHandler(IApplicationDbContext db) : IRequestHandler<GetResourceBudgets, Guid[]> {
    public Task<Guid[]> Handle(GetResourceBudgets request, CancellationToken cancel) {
        var resourceIds = request.ResourceIds;
        // A null or empty id list returns an empty array without querying the database.
        if (resourceIds is null || resourceIds.Length == 0) {
            return Task.FromResult(Array.Empty<Guid>());
        }

        // One budget can have several matching calculations, so Distinct collapses its id to a
        // single entry. No ordering is applied.
        return db.Calculation
            .Where(c => c.Budget.ProjectId == request.ProjectId && resourceIds.Contains(c.ResourceId))
            .Select(c => c.BudgetId)
            .Distinct()
            .ToArrayAsync(cancel);
    }
}
