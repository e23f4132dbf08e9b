/*
 * Saves a tender together with its description text, and gives a new tender its project and the
 * next sequence number in that project.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Tender.Command;

public record SaveTender(Domain.Entities.Tender Tender, Guid ProjectId) : IRequest;

public class SaveTenderHandler(IApplicationDbContext db) : IRequestHandler<SaveTender>
{
    private readonly IApplicationDbContext _db = db;

    public async Task Handle(SaveTender request, CancellationToken cancel)
    {
        // The description is tracked only when it is new; otherwise it is left to the tender's own
        // tracking.
        if (request.Tender.DescriptionText != null && request.Tender.DescriptionText.IsAdded())
        {
            _db.Track(request.Tender.DescriptionText);
        }

        if (request.Tender.IsAdded())
        {
            request.Tender.ProjectId = request.ProjectId;
            // With existing numbers 1, 2 and 5 this gives 6; with no tenders in the project
            // MaxAsync over int? returns null, so the result is 0 + 1 = 1.
            request.Tender.SequenceNr = (await _db.Tender.Where(e => e.ProjectId == request.ProjectId).MaxAsync(e => (int?)e.SequenceNr, cancel).ConfigureAwait(false)).GetValueOrDefault() + 1;
        }

        _db.Track(request.Tender);

        await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
    }
}
