/*
 * Fetches the additions whose Id appears in a given array. If the array is null or empty, it
 * returns an empty list at once and no database query runs.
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

public record GetAdditionsByIds(Guid[] AdditionIds) : IRequest<List<Addition>>;

public class GetAdditionsByIdsHandler : IRequestHandler<GetAdditionsByIds, List<Addition>>
{
    private IApplicationDbContext _db;

    public GetAdditionsByIdsHandler(IApplicationDbContext db)
    {
        this._db = db;
    }

    public Task<List<Addition>> Handle(GetAdditionsByIds request, CancellationToken cancel)
    {
        if (request.AdditionIds is null or { Length: <= 0 })
        {
            return Task.FromResult(new List<Addition>());
        }

        // EF translates Contains on the array into an IN filter. Result order is not specified,
        // and an id repeated in the array still returns its addition only once.
        return _db.Addition
            .Where(c => request.AdditionIds.Contains(c.Id))
            .ToListAsync(cancel);
    }
}
