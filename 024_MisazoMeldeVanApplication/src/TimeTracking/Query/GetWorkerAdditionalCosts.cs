/*
 * Returns the additional cost rows stored for one worker. The request carries only the worker id,
 * and the handler reads directly from the injected database context without further filtering or a
 * permission check.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Query;

                                      
public record GetWorkerAdditionalCosts(Guid WorkerId): IRequest<List<WorkerAdditionalCost>>;                                

public class GetWorkerAdditionalCostsHandler : IRequestHandler<GetWorkerAdditionalCosts,List<WorkerAdditionalCost>>
{
    private readonly IApplicationDbContext _db;

    public GetWorkerAdditionalCostsHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public Task<List<WorkerAdditionalCost>> Handle(GetWorkerAdditionalCosts request, CancellationToken cancel)
    {
        // Exact match on WorkerId; a worker with no rows gives an empty list.
        return _db.WorkerAdditionalCost.Where(c =>  c.WorkerId==request.WorkerId).ToListAsync(cancel);
    }

}
