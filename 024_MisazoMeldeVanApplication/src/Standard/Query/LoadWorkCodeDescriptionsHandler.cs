/*
 * Fills in missing descriptions on the work codes carried by a request, reading them from the
 * database in one query.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Standard.Query;

public class LoadWorkCodeDescriptionsHandler(IApplicationDbContext db) : IRequestHandler<LoadWorkCodeDescriptions>
{
    public async Task Handle(LoadWorkCodeDescriptions request, CancellationToken cancel)
    {
        // Only items with no description that are not yet loaded are queried; if none qualify, the
        // database is never touched.
        var ids = request.WorkCodes.Where(p => p.Description == null && !p.IsLoaded).Select(p => p.Id).ToArray();
        if (ids.Length == 0) return;
        var lookup = await db.WorkCode.Where(c => ids.Contains(c.Id))
                             .ToDictionaryAsync(c => c.Id, c => c.Description, cancel)
                             .ConfigureAwait(false);
        // The loop walks the whole list, so any item sharing an id with a looked-up one also gets
        // its description.
        foreach (var wc in request.WorkCodes)
            if (lookup.TryGetValue(wc.Id, out var description))
                wc.Description = description;
    }
}
