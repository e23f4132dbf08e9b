/*
 * Loads every WorkerAdditionalFeeCode row that belongs to the worker in the request; a worker with
 * none yields an empty list.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Query;

public class GetWorkerAdditionalFeeCodesHandler : IRequestHandler<GetWorkerAdditionalFeeCodes, List<WorkerAdditionalFeeCode>>
{
    private readonly IApplicationDbContext db;

    public GetWorkerAdditionalFeeCodesHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public Task<List<WorkerAdditionalFeeCode>> Handle(GetWorkerAdditionalFeeCodes request, CancellationToken cancel)
    {
        // The task from ToListAsync is returned without being awaited, so the handler builds no
        // async state machine of its own.
        return db.WorkerAdditionalFeeCode.Where(c => c.WorkerId == request.WorkerId).ToListAsync(cancel);
    }
}
