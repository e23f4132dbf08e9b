/*
 * Rewrites picture sequence numbers to follow the order of the given id list. It loads all
 * matching link rows in one query and saves them in one batch.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Measurement.Command;

public record ReorderMeasurementItemPictures(List<Guid> PictureIds) : IRequest;

public class ReorderMeasurementItemPicturesHandler(IApplicationDbContext db) : IRequestHandler<ReorderMeasurementItemPictures>
{
    public async Task Handle(ReorderMeasurementItemPictures request, CancellationToken cancel)
    {
        // A null or empty list does nothing, because the null-conditional comparison is then
        // false.
        if(request.PictureIds?.Count > 0)
        {
            var pics = await db.MeasurementItemPicture
                .Where(c => request.PictureIds.Contains(c.PictureId))
                .ToListAsync(cancel).ConfigureAwait(false);

            // Each id's list index becomes its SequenceNr, so ids [a, b, c] get 0, 1, 2. Ids
            // without a link row are skipped and leave gaps.
            for(int i = 0; i < request.PictureIds.Count; i++)
            {
                var pic = pics.Find(p => p.PictureId == request.PictureIds[i]);
                if(pic != null) pic.SequenceNr = i;
            }

            db.Track(pics);
            await db.SaveChangesAsync(cancel).ConfigureAwait(false);
        }
    }
}
