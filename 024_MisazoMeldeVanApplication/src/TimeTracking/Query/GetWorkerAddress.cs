/*
 * Fetches all addresses stored for one worker by WorkerId. The list is empty when the worker has
 * none or the id matches nothing.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Query;

public record GetWorkerAddresses(Guid WorkerId) : IRequest<List<WorkerAddress>>
{
}

public class GetWorkerAddressesHandler : IRequestHandler<GetWorkerAddresses, List<WorkerAddress>>
{
    private readonly IApplicationDbContext db;

    public GetWorkerAddressesHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public Task<List<WorkerAddress>> Handle(GetWorkerAddresses request, CancellationToken cancel)
    {
        // No ordering is applied, so rows come back in whatever order the database returns them.
        return db.WorkerAddress.Where(c => c.WorkerId == request.WorkerId)
            .ToListAsync(cancel);
    }
}
