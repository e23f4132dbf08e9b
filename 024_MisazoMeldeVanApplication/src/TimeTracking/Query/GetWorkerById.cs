/*
 * Loads exactly one worker by id, for callers that expect that worker to exist.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Query;

public record GetWorkerById(Guid WorkerId) : IRequest<Worker>
{
}

public class GetWorkerByIdHandler : IRequestHandler<GetWorkerById, Worker>
{
    private readonly IApplicationDbContext db;

    public GetWorkerByIdHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public Task<Worker> Handle(GetWorkerById request, CancellationToken cancel)
    {
        // SingleAsync throws InvalidOperationException when no worker, or more than one, has this
        // id, rather than returning null.
        return db.Worker.SingleAsync(c => c.Id == request.WorkerId, cancel);
    }
}
