/*
 * Soft-deletes every machine that no time entry references, then returns the machine list read
 * through the GetMachines handler with a null argument. The caller gets back a list in place of
 * the deleted ids.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Command;

public record DeleteUnusedMachines : IRequest<List<Machine>>;

public class DeleteUnusedMachinesHandler : IRequestHandler<DeleteUnusedMachines, List<Machine>>
{
    private readonly IApplicationDbContext dbContext;
    private readonly IRequestHandler<GetMachines, List<Machine>> getMachinesHandler;

    public DeleteUnusedMachinesHandler(IApplicationDbContext db, IRequestHandler<GetMachines, List<Machine>> getMachinesHandler)
    {
        dbContext = db;
        this.getMachinesHandler = getMachinesHandler;
    }

    public async Task<List<Machine>> Handle(DeleteUnusedMachines request, CancellationToken cancel)
    {
        // The delete is awaited before the list is read, so the read runs after it. No transaction
        // wraps the two calls.
        _ = await dbContext.SoftDeleteAsync<Machine>(c => c.Timework.Any() == false, cancel).ConfigureAwait(false);
        return await getMachinesHandler
            .Handle(new GetMachines(null), cancel)
            .ConfigureAwait(false);
    }
}
