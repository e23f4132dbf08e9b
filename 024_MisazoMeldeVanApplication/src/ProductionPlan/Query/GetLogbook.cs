/*
 * Returns every logbook entry whose project id matches the request, read straight from the
 * database context with no ordering applied.
 */
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.ProductionPlan.Query;
public record GetLogbook(Guid ProjectId)
    : IRequest<List<Logbook>>;

public class GetLogbookHandler(Abstractions.Data.IApplicationDbContext db)
    : IRequestHandler<GetLogbook, List<Logbook>> {

    public Task<List<Logbook>> Handle(
        GetLogbook request, CancellationToken cancel
    ) => db.Logbook.Where(
        c => c.ProjectId == request.ProjectId
    ).ToListAsync(cancel);
}
