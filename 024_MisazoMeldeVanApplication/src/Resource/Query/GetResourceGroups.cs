/*
 * Lists resource groups matching a caller-supplied expression, sorted by Name, and can also load
 * each group's bank relations. The request object carries the filter and the include flag, and the
 * handler applies them in that order.
 */
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Resource.Query;

public class GetResourceGroups : IRequest<List<ResourceGroup>>
{
    /// <summary>
    /// An expression tree rather than a delegate, so EF Core can translate it into the SQL WHERE
    /// clause.
    /// </summary>
    public Expression<Func<ResourceGroup, bool>> Predicate { get; init; } = PredicateBuilder.True<ResourceGroup>();
    public bool IncludeResourceGroupBankRelation { get; init; } = false;
}

public class GetResourceGroupsHandler : IRequestHandler<GetResourceGroups, List<ResourceGroup>>
{
    private IApplicationDbContext db;

    public GetResourceGroupsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public Task<List<ResourceGroup>> Handle(GetResourceGroups request, CancellationToken cancel)
    {
        var query = db.ResourceGroup.Where(request.Predicate);

        if (request.IncludeResourceGroupBankRelation)
        {
            // Include is added only when asked for, so the default query loads groups without
            // their relations.
            query = query.Include(c => c.ResourceGroupBankRelation);
        }

        // Ordering follows the filter and runs in the database before the list is materialized.
        return query.OrderBy(c => c.Name).ToListAsync(cancel);
    }
}
