/*
 * Loads every ResourceBank row, unfiltered and unordered, through a MediatR request that carries
 * no parameters.
 */
using System.Runtime.CompilerServices;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Query;

public record GetResourceBanks : IRequest<List<ResourceBank>>;

public class GetResourceBanksHandler : IRequestHandler<GetResourceBanks, List<ResourceBank>>
{
    private IApplicationDbContext db;

    public GetResourceBanksHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public Task<List<ResourceBank>> Handle(GetResourceBanks request, CancellationToken cancel)
    {
        // The task is returned without awaiting, so cancellation and database errors surface when
        // the caller awaits it.
        return db.ResourceBank.ToListAsync(cancel);
    }
}
