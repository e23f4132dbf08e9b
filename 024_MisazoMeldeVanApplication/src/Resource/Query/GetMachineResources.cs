/*
 * Returns all machine-type resources that have no project, each with its resource group loaded,
 * sorted by short name.
 */
namespace Misazo.MeldeVan.Application.Resource.Query;

using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Abstractions.Data;
using MediatR;
using Microsoft.EntityFrameworkCore;

public record GetMachineResources : IRequest<List<Resource>>;

public class GetMachineResourcesHandler : IRequestHandler<GetMachineResources, List<Resource>>
{
    private readonly IApplicationDbContext db;

    public GetMachineResourcesHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public Task<List<Resource>> Handle(GetMachineResources request, CancellationToken cancel)
    {
        var resources = db.Resource
            .Where(c => c.ResourceType == ResourceType.Machine && c.ProjectId == null)
            .Include(e => e.ResourceGroup)
            .OrderBy(e => e.ShortName);

        // The task is handed back without awaiting, so the list materializes when the caller
        // awaits, honouring cancellation.
        return resources.ToListAsync(cancel);
    }
}
