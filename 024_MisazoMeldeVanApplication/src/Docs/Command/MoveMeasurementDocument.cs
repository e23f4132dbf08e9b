/*
 * Reorders a measurement item's documents by swapping the requested document with the one before
 * it (Up) or after it, then writing SequenceNr values 1 to n back for the whole list.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Docs.Command;

public record MoveMeasurementDocument(Guid MeasurementItemId, Guid DocumentId, bool Up) : IRequest<bool>;

public class MoveMeasurementDocumentHandler(IApplicationDbContext db) : IRequestHandler<MoveMeasurementDocument, bool>
{
    private IApplicationDbContext context = db;

    public async Task<bool> Handle(MoveMeasurementDocument request, CancellationToken cancel)
    {
        var list = await context.MeasurementItemDocument.Where(p => p.MeasurementItemId == request.MeasurementItemId).OrderBy(p => p.SequenceNr).ToListAsync(cancel).ConfigureAwait(false);
        // FindIndex returns -1 for a missing document, so the index ends up negative and the
        // request returns false.
        var index = list.FindIndex(p => p.DocumentId == request.DocumentId) - (request.Up ? 1 : 0);
        if (index >= 0 && index + 1 < list.Count)
        {
            list.Reverse(index, 2);
            for (var i = 0; i < list.Count; i++)
            {
                // Numbering restarts at 1, which also closes any gaps in the stored values.
                list[i].SequenceNr = i + 1;
            }

            context.Track(list);
            return await context.SaveChangesAsync(cancel).ConfigureAwait(false) > 0;
        }

        return false;
    }
}
