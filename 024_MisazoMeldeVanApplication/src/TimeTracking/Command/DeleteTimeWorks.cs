/*
 * Soft-deletes a batch of time entries within one transaction call. A top-level entry takes its
 * child entries with it, and the children are deleted before the entry itself.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Shared;

namespace Misazo.MeldeVan.Application.TimeTracking.Command;

public record DeleteTimeWorks(List<Timework> TimeWorks) : IRequest;

public class DeleteTimeWorksHandler : IRequestHandler<DeleteTimeWorks>
{
    private readonly IApplicationDbContext dbContext;
    public DeleteTimeWorksHandler(IApplicationDbContext db)
    {
        dbContext = db;
    }

    public Task Handle(DeleteTimeWorks request, CancellationToken cancel)
    {
        return dbContext.ExecuteInTransactionAsync(async () =>
        {
            foreach (var time in request.TimeWorks)
            {
                // A null ParentId marks a top-level entry, so every entry pointing at it is
                // soft-deleted first. Child entries skip this step.
                if (time.ParentId == null)
                {
                    await dbContext.SoftDeleteAsync<Timework>(c => c.ParentId == time.Id, cancel).ConfigureAwait(false);
                }

                await dbContext.SoftDeleteAsync<Timework>(c => c.Id == time.Id, cancel).ConfigureAwait(false);
            }
        });
    }
}
