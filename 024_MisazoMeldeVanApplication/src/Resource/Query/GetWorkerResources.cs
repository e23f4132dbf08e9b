/*
 * Returns the global worker resources, meaning those with no project, ordered by short name with
 * their resource group included.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using GetWorkerResourcesQuery = MediatR.IRequest<System.Collections.Generic.List<Misazo.MeldeVan.Domain.Entities.Resource>>;

namespace Misazo.MeldeVan.Application.Resource.Query;

public record GetWorkerResources : GetWorkerResourcesQuery;

public class GetWorkerResourcesHandler : IRequestHandler<GetWorkerResources, List<Domain.Entities.Resource>>
{
    private readonly IApplicationDbContext _db;

    public GetWorkerResourcesHandler(IApplicationDbContext db) => _db = db;

    /// <summary>
    /// No NotPredefinedExpr filter is applied here, so the result depends only on resource type and
    /// the missing project. An empty match gives an empty list.
    /// </summary>
    public Task<List<Domain.Entities.Resource>> Handle(GetWorkerResources request, CancellationToken cancel)
        => _db.Resource.Where(c => c.ResourceType == ResourceType.Worker && !c.ProjectId.HasValue).OrderBy(c => c.ShortName)
              .Include(c => c.ResourceGroup)
              .ToListAsync(cancel);
}
