/*
 * Soft-deletes a worker with its addresses, additional fee codes and additional costs, but only
 * when no tender, time entry or addition references it. The bool reports whether the delete ran.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Command;

public record DeleteWorker(Worker Worker) : IRequest<bool>;

public class DeleteWorkerHandler : IRequestHandler<DeleteWorker, bool>
{
    private IApplicationDbContext dbContext;
    public DeleteWorkerHandler(IApplicationDbContext db)
    {
        dbContext = db;
    }

    public async Task<bool> Handle(DeleteWorker request, CancellationToken cancel)
    {
        // Any remaining reference returns false. An id with no matching worker also passes this
        // check and goes on to the delete.
        if (await dbContext.Worker.AnyAsync(c => c.Id == request.Worker.Id
            && (c.Tender.Any() || c.Timework.Any() || c.Addition.Any()), cancel).ConfigureAwait(false))
        {
            return false;
        }

        // Dependent rows go first and the worker last, all inside one ExecuteInTransactionAsync
        // call.
        await dbContext.ExecuteInTransactionAsync(async () =>
        {
            await dbContext.SoftDeleteAsync<WorkerAddress>(c => c.WorkerId == request.Worker.Id, cancel).ConfigureAwait(false);
            await dbContext.SoftDeleteAsync<WorkerAdditionalFeeCode>(c => c.WorkerId == request.Worker.Id, cancel).ConfigureAwait(false);
            await dbContext.SoftDeleteAsync<WorkerAdditionalCost>(c => c.WorkerId == request.Worker.Id, cancel).ConfigureAwait(false);
            await dbContext.SoftDeleteAsync<Worker>(c => c.Id == request.Worker.Id, cancel).ConfigureAwait(false);
        }).ConfigureAwait(false);
        return true;
    }
}
