/*
 * Returns non-predefined resources for a project scope, optionally with their resource group
 * included.
 */
using System.Linq.Expressions;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using GetResourcesRequest = MediatR.IRequest<System.Collections.Generic.List<Misazo.MeldeVan.Domain.Entities.Resource>>;

namespace Misazo.MeldeVan.Application.Resource.Query;

public record GetResources(Guid? ProjectId, bool IncludeGlobal = false) : GetResourcesRequest
{
    public bool IncludeResourceGroup { get; init; } = false;
}

public class GetResourcesHandler : IRequestHandler<GetResources, List<Domain.Entities.Resource>>
{
    private readonly IApplicationDbContext _db;

    public GetResourcesHandler(IApplicationDbContext db) => _db = db;

    public Task<List<Domain.Entities.Resource>> Handle(GetResources request, CancellationToken cancel)
    {
        IQueryable<Domain.Entities.Resource> query = _db.Resource.Where(Domain.Entities.Resource.NotPredefinedExpr);

        // Global rows are added only when IncludeGlobal and a project id are both set. With a null
        // ProjectId, the comparison with null makes the query return only global resources, so
        // IncludeGlobal has no effect then.
        query = (request.IncludeGlobal && request.ProjectId.HasValue)
            ? query.Where(p => p.ProjectId == request.ProjectId || !p.ProjectId.HasValue)
            : query.Where(p => p.ProjectId == request.ProjectId);

        // Without this flag, the query does not include ResourceGroup.
        if (request.IncludeResourceGroup)
            query = query.Include(c => c.ResourceGroup);

        return query.ToListAsync(cancel);
    }
}
