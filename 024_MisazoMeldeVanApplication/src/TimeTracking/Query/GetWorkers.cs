/*
 * Returns workers filtered by an optional caller-supplied expression, sorted by first name and
 * then by last name.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.TimeTracking.Query;

public record GetWorkers(System.Linq.Expressions.Expression<Func<Worker, bool>> Predicate = null)
    : IRequest<List<Worker>>;

public class GetWorkersHandler : IRequestHandler<GetWorkers, List<Worker>>
{
    private readonly IApplicationDbContext db;

    public GetWorkersHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public Task<List<Worker>> Handle(GetWorkers request, CancellationToken cancel)
    {
        // A null Predicate falls back to PredicateBuilder.True<Worker>(). Because the filter is an
        // expression tree, it becomes part of the database query rather than running in memory.
        return db.Worker
            .Where(request.Predicate ?? PredicateBuilder.True<Worker>())
            .OrderBy(c => c.Firstname)
            .ThenBy(c => c.Lastname)
            .ToListAsync(cancel);
    }
}
