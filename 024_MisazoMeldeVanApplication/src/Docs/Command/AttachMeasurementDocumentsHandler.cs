/*
 * Brings a measurement item's document links in line with the IsPrinted flags of the requested
 * documents. Unflagged documents lose their link by soft delete. Flagged documents not yet linked
 * get a new link row appended after the highest existing sequence number. Flagged documents that
 * are already linked are left as they are. Deletion and insertion are independent steps, and
 * SaveChangesAsync runs only when links were added.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.EntityFramework.Extensions;

namespace Misazo.MeldeVan.Application.Docs.Command;

public class AttachMeasurementDocumentsHandler : IRequestHandler<ToggleMeasurementDocuments>
{
    private readonly IApplicationDbContext _db;

    public AttachMeasurementDocumentsHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    public async Task Handle(ToggleMeasurementDocuments request, CancellationToken cancel)
    {
        var current = await _db.MeasurementItemDocument
                               .Where(p => p.MeasurementItemId == request.MeasurementItemId)
                               .Select(p => p.DocumentId)
                               .ToArrayAsync(cancel)
                               .ConfigureAwait(continueOnCapturedContext: false);

        var toDelete = request.Documents.Where(p => !p.IsPrinted).Select(p => p.Id).ToArray();
        var toAdd = request.Documents.Where(p => p.IsPrinted && !current.Contains(p.Id)).ToArray();

        if (toDelete.Length > 0)
        {
            // Skips the soft delete when none of the unflagged documents is currently linked.
            if (current.Intersect(toDelete).Any())
            {
                await _db.SoftDeleteAsync<MeasurementItemDocument>(p =>
                                 p.MeasurementItemId == request.MeasurementItemId && toDelete.Contains(p.DocumentId),
                                 cancel)
                             .ConfigureAwait(continueOnCapturedContext: false);
            }
        }

        if (toAdd.Length > 0)
        {
            // Numbering continues after the item's highest SequenceNr, or from 0 when it has none;
            // with 1, 2 and 3 present, two new links get 4 and 5.
            var next = await _db.MeasurementItemDocument.Where(p => p.MeasurementItemId == request.MeasurementItemId)
                                .MaxAsync(p => (int?)p.SequenceNr, cancel)
                                .ConfigureAwait(continueOnCapturedContext: false) ?? 0;

            foreach (var document in toAdd)
            {
                _db.Track(new MeasurementItemDocument
                {
                    Id = Guid.CreateVersion7(), DocumentId = document.Id, MeasurementItemId = request.MeasurementItemId,
                    IsPrinted = document.FileType == ".pdf",
                    SequenceNr = ++next
                });
            }

            await _db.SaveChangesAsync(cancel).ConfigureAwait(continueOnCapturedContext: false);
        }
    }
}
