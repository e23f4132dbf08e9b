/*
 * Loads every addition of one project, ordered by Name, and can also fill each one's
 * DescriptionPlain from its related DescriptionText. Handle runs one of two queries depending on
 * WithDescriptionPlain. That flag defaults to false, so callers that omit it skip the extra
 * description lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Addition.Query;

using Misazo.MeldeVan.Domain.Entities;

public record GetAdditions(Guid ProjectId, bool WithDescriptionPlain = false) : IRequest<List<Addition>>;

public class GetAdditionsHandler : IRequestHandler<GetAdditions, List<Addition>>
{
    private IApplicationDbContext _db;

    public GetAdditionsHandler(IApplicationDbContext db)
    {
        this._db = db;
    }

    public async Task<List<Addition>> Handle(GetAdditions request, CancellationToken cancel)
    {
        if (request.WithDescriptionPlain)
        {
            // Projecting into an anonymous pair fetches the Plain text in the same query as the
            // entity, but leaves the entity's DescriptionPlain unset, so the copy below is needed.
            var additions = await _db.Addition
                .Where(c => c.ProjectId == request.ProjectId)
                .OrderBy(c => c.Name)
                .Select(p => new { p, p.DescriptionText.Plain })
                .ToListAsync(cancel)
                .ConfigureAwait(false);

            // Sets the fetched text on each entity in place and keeps the Name order from the
            // query.
            return additions.Select(p =>
            {
                p.p.DescriptionPlain = p.Plain;

                return p.p;
            })
            .ToList();
        }

        return await _db.Addition
            .Where(c => c.ProjectId == request.ProjectId)
            .OrderBy(c => c.Name)
            .ToListAsync(cancel)
            .ConfigureAwait(false);
    }
}
