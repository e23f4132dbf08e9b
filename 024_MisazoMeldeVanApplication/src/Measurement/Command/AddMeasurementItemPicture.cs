/*
 * Attaches a picture to a measurement item. The picture gets a new version-7 Guid if its id is
 * empty. It is then handed to the context together with a new link row, and both are saved in the
 * single SaveChangesAsync call at the end.
 */
namespace Misazo.MeldeVan.Application.Measurement.Command;

using System;
using System.Linq;
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Abstractions.Data;
using Microsoft.EntityFrameworkCore;
using System.Threading;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Measurement;

public record AddMeasurementItemPicture(Guid MeasurementItemId, Picture Picture) : IRequest;

public class AddMeasurementItemPictureHandler : IRequestHandler<AddMeasurementItemPicture>
{
    private readonly IApplicationDbContext db;

    public AddMeasurementItemPictureHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task Handle(AddMeasurementItemPicture request, CancellationToken cancel)
    {
        if (request.Picture.Id == Guid.Empty)
        {
            request.Picture.Id = Guid.CreateVersion7();
        }
        db.Track(request.Picture);

        // Casting to int? makes an item with no pictures yield null instead of failing, so the
        // sequence falls back to -1 and the first link gets 0; with existing numbers 0 to 2 the
        // new link gets 3.
        var q = await db.MeasurementItemPicture.Where(c => c.MeasurementItemId == request.MeasurementItemId).MaxAsync(c => (int?)c.SequenceNr, cancel).ConfigureAwait(false);
        var sequenceNr = q ?? -1;

        db.Track(new MeasurementItemPicture
        {
            Id = Guid.CreateVersion7(),
            MeasurementItemId = request.MeasurementItemId,
            PictureId = request.Picture.Id,
            SequenceNr = sequenceNr + 1
        });

        await db.SaveChangesAsync(cancel).ConfigureAwait(false);
    }
}
