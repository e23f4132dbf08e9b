/*
 * Loads every PostNrSchema row for one project, calls LoadFromJson on each, and wraps the list in
 * a new BudgetComparer that MediatR returns to the caller.
 */
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Budget.Query;

public record GetBudgetComparer(Guid ProjectId) : IRequest<BudgetComparer>;

public class GetBudgetComparerHandler : IRequestHandler<GetBudgetComparer, BudgetComparer>
{
    private readonly IApplicationDbContext _db;

    public GetBudgetComparerHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task<BudgetComparer> Handle(GetBudgetComparer request, CancellationToken cancel)
    {
        var schema = await _db.PostNrSchema.Where(p => p.ProjectId == request.ProjectId).ToListAsync(cancel).ConfigureAwait(false);
        // LoadFromJson must run on every entry before the constructor receives the list. A project
        // with no rows still gets a comparer, built from an empty list.
        foreach (var item in schema)
        {
            item.LoadFromJson();
        }

        return new BudgetComparer(schema);
    }
}
