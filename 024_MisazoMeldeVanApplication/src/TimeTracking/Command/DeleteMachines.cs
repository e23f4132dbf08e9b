/*
 * Soft-deletes a batch of machines through SoftDeleteAsync, skipping any machine that still has
 * Timework entries. It then reloads the machine list through the GetMachines handler, so the
 * caller gets a success flag together with the current list.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Command;

public record DeleteMachines(List<Machine> Machines) : IRequest<DeleteMachinesResult>;

public class DeleteMachinesHandler : IRequestHandler<DeleteMachines, DeleteMachinesResult>
{
    private readonly IApplicationDbContext db;
    private readonly IRequestHandler<GetMachines, List<Machine>> getMachinesHandler;

    public DeleteMachinesHandler(IApplicationDbContext db, IRequestHandler<GetMachines, List<Machine>> getMachinesHandler)
    {
        this.db = db;
        this.getMachinesHandler = getMachinesHandler;
    }

    public async Task<DeleteMachinesResult> Handle(DeleteMachines request, CancellationToken cancel)
    {
        var result = new DeleteMachinesResult();

        var keys = request.Machines.Select(p => p.Id).ToArray();

        // With an empty request nothing is deleted and Success stays false, but the list is still
        // reloaded. Success is true only when the count from SoftDeleteAsync equals the number of
        // requested ids, so one machine with Timework makes the whole result false.
        if (keys.Length != 0)
            result.Success = await db.SoftDeleteAsync<Machine>(c => keys.Contains(c.Id) && !c.Timework.Any(),
                                 cancel).ConfigureAwait(false)
                             == keys.Length;

        result.Machines = await getMachinesHandler.Handle(new GetMachines(null), cancel).ConfigureAwait(false);

        return result;
    }
}

public class DeleteMachinesResult
{
    public bool Success { get; set; }
    public List<Machine> Machines { get; set; } = new();
}
