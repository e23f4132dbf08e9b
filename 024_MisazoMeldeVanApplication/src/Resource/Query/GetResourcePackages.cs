/*
 * Returns every resource package with its Resources list filled with the id and name of each
 * linked resource whose own and group IsActive flags are both true. Two queries run, one for the
 * qualifying links and one for all packages, and the links are then matched to packages in memory.
 */
using System.Runtime.CompilerServices;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Query;

public record GetResourcePackages : IRequest<List<ResourcePackage>>;

public class GetResourcePackagesHandler : IRequestHandler<GetResourcePackages, List<ResourcePackage>>
{
    private IApplicationDbContext db;

    public GetResourcePackagesHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task<List<ResourcePackage>> Handle(GetResourcePackages request, CancellationToken cancel)
    {
        // Only the three needed columns are projected, so no Resource entities are materialized.
        var res = await db.ResourcePackageRelation.Where(p => p.Resource.IsActive && p.Resource.ResourceGroup.IsActive).Select(p => new
        {
            ResourcePackageId = p.ResourcePackageId,
            ResourceId = p.ResourceId,
            Name = p.Resource.Name,
        }).ToListAsync(cancel).ConfigureAwait(false);

        var result = await db.ResourcePackage.ToListAsync(cancel).ConfigureAwait(false);

        // A package with no qualifying links gets an empty list, not null. Each package scans all
        // links, so 5 packages and 200 links make 1000 comparisons.
        result.ForEach(p => p.Resources = res.Where(w => w.ResourcePackageId == p.Id).Select(w => (w.ResourceId, w.Name)).ToList());

        return result;
    }
}
