/*
 * Lists a project's tenders ordered by sequence number, optionally with their description text,
 * and sets HasWinner on each. A second query collects the ids of the project's tenders that have a
 * winning offer revision. The flag is then set in memory on the loaded entities.
 */
using Microsoft.EntityFrameworkCore;

using MediatR;

using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Tender.Query;

public record GetTenders(
    Guid ProjectId
) : IRequest<List<Domain.Entities.Tender>>
{
    public bool IncludeDescriptionText { get; init; }
}

public class GetTendersHandler : IRequestHandler<GetTenders, List<Domain.Entities.Tender>>
{
    private IApplicationDbContext db;

    public GetTendersHandler(IApplicationDbContext db) =>
        this.db = db;

    public async Task<List<Domain.Entities.Tender>> Handle(GetTenders request, CancellationToken cancel)
    {
        var q = db.Tender
            .Where(c => c.ProjectId == request.ProjectId);

        if (request.IncludeDescriptionText)
            q = q.Include(c => c.DescriptionText);

        var list = await q
            .OrderBy(c => c.SequenceNr)
            .ToListAsync(cancel)
            .ConfigureAwait(false);

        // A tender id appears once per winning revision, so repeats are possible but do not change
        // the Contains check below.
        var winners = await db.OfferRevision
            .Where(p => p.Subcontractor!.Tender!.ProjectId == request.ProjectId && p.IsWinner)
            .Select(p => p.Subcontractor!.TenderId)
            .ToArrayAsync(cancel)
            .ConfigureAwait(false);

        list.ForEach(p => p.HasWinner = winners.Contains(p.Id));

        return list;
    } // Handle()
} // class GetTendersHandler
