/*
 * Fetches the single Resource whose Id equals Resource.DirectCostId. The handler returns the query
 * task directly from the injected database context.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Query;

public record GetDirectCostResource : IRequest<Domain.Entities.Resource>;

public class GetDirectCostResourceHandler : IRequestHandler<GetDirectCostResource, Domain.Entities.Resource>
{
    private readonly IApplicationDbContext _db;

    public GetDirectCostResourceHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task<Domain.Entities.Resource> Handle(GetDirectCostResource request, CancellationToken cancel)
    {
        // SingleAsync throws if no row or more than one row matches, so exactly one resource with
        // this id must exist.
        return _db.Resource.SingleAsync(c => c.Id == Domain.Entities.Resource.DirectCostId, cancel);
    }
}
