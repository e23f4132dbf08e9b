/*
 * Returns all group-to-bank relation rows with both their ResourceBank and ResourceGroup
 * navigations loaded in the same query, so callers can read either side of each relation.
 */
using System.Runtime.CompilerServices;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Query;

public record GetResourceGroupBankRelations : IRequest<List<ResourceGroupBankRelation>>;

public class GetResourceGroupBankRelationsHandler : IRequestHandler<GetResourceGroupBankRelations, List<ResourceGroupBankRelation>>
{
    private IApplicationDbContext db;

    public GetResourceGroupBankRelationsHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public Task<List<ResourceGroupBankRelation>> Handle(GetResourceGroupBankRelations request, CancellationToken cancel)
    {
        // Without the two Include calls this query would not load the navigation properties.
        return db.ResourceGroupBankRelation.Include(c => c.ResourceBank).Include(c => c.ResourceGroup).ToListAsync(cancel);
    }
}
