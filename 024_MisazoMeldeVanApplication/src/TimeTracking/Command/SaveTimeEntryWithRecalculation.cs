/*
 * Recalculates a time entry and saves it along with its child entries. The handler loads the
 * entry's fee code and its children from the database. It then loads either the worker and that
 * worker's extra fee codes, or the machine, and hands all of this to TimeworkCalculator.
 * Afterwards it tracks the entry and its children and saves them in one SaveChangesAsync call.
 * Children marked IsDeleted are then removed from the in-memory list.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Shared;

namespace Misazo.MeldeVan.Application.TimeTracking.Command;

public record SaveTimeEntryWithRecalculation(Timework Timework) : IRequest;

public class SaveTimeEntryWithRecalculationHandler : IRequestHandler<SaveTimeEntryWithRecalculation>
{
    private readonly IApplicationDbContext dbContext;
    private IRequestHandler<GetFeeCodeById, FeeCode> getFeeCodeByIdHandler;
    private IRequestHandler<GetWorkerById, Worker> getWorkerByIdHandler;

    public SaveTimeEntryWithRecalculationHandler(
      IApplicationDbContext db,
      IRequestHandler<GetFeeCodeById, FeeCode> getFeeCodeByIdHandler,
      IRequestHandler<GetWorkerById, Worker> getWorkerByIdHandler)
    {
        dbContext = db;
        this.getFeeCodeByIdHandler = getFeeCodeByIdHandler;
        this.getWorkerByIdHandler = getWorkerByIdHandler;
    }

    public async Task Handle(SaveTimeEntryWithRecalculation request, CancellationToken cancel)
    {
        // A null entry is ignored rather than rejected.
        if (request.Timework == null)
        {
            return;
        }

        TimeworkCalculator calculator = new TimeworkCalculator();
        FeeCode[]? feeCodes = null;
        request.Timework.FeeCode = await getFeeCodeByIdHandler
            .Handle(new GetFeeCodeById(request.Timework.FeeCodeId), cancel)
            .ConfigureAwait(false);
        // Children are reloaded from the database, replacing whatever InverseParent the request
        // carried.
        request.Timework.InverseParent = await dbContext.Timework.Where(c => c.ParentId == request.Timework.Id).ToListAsync(cancel).ConfigureAwait(false);
        request.Timework.InverseParent.AcceptChanges();
        if (request.Timework.WorkerId.HasValue)
        {
            request.Timework.Worker = await getWorkerByIdHandler
                .Handle(new GetWorkerById(request.Timework.WorkerId.Value), cancel)
                .ConfigureAwait(false);
            request.Timework.Worker.AcceptChanges();
            // Only a worker-based entry passes extra fee codes; for machine entries the
            // calculator receives null.
            feeCodes = await dbContext.WorkerAdditionalFeeCode.Where(c => c.WorkerId == request.Timework.WorkerId).Select(p => p.FeeCode).ToArrayAsync(cancel).ConfigureAwait(false);
        }
        else if (request.Timework.MachineId.HasValue)
        {
            // SingleAsync throws if no machine matches the id. An entry with neither a WorkerId
            // nor a MachineId reaches the calculator with neither one loaded.
            request.Timework.Machine = await dbContext.Machine.Where(p => p.Id == request.Timework.MachineId.Value).SingleAsync(cancel).ConfigureAwait(false);
        }

        calculator.Calculate(request.Timework, feeCodes);

        dbContext.Track(request.Timework);
        dbContext.Track<Timework>(request.Timework.InverseParent);
        _ = await dbContext.SaveChangesAsync(cancel).ConfigureAwait(false);
        // This runs after the save, so children flagged IsDeleted are persisted first and only
        // then dropped from the entry's list.
        _ = request.Timework.InverseParent.RemoveAll(p => p.IsDeleted);
    }
}
