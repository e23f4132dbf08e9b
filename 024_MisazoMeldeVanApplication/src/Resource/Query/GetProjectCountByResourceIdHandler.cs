/*
 * Counts resource rows that have both a parent and a project, grouped by parent id, and returns
 * the counts keyed by that parent id.
 */
using System.Runtime.CompilerServices;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Resource.Query;

public class GetProjectCountByResourceIdHandler : IRequestHandler<GetProjectCountByResourceId, Dictionary<Guid, int>>
{
    private IApplicationDbContext db;

    public GetProjectCountByResourceIdHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task<Dictionary<Guid, int>> Handle(GetProjectCountByResourceId request, CancellationToken cancel)
    {
        // Rows with a null ParentId or ProjectId are filtered out before grouping, so a parent
        // with no qualifying children gets no key rather than a zero.
        var res = await db.Resource.Where(p => p.ParentId != null && p.ProjectId != null).GroupBy(p => p.ParentId!.Value).Select(p => new { p.Key, Count = p.Count() })
            .ToListAsync(cancel).ConfigureAwait(false);
        return res.ToDictionary(p => p.Key, p => p.Count);
    }
}
