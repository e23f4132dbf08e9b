/*
 * Sets the description on every picture link row that matches a picture id.
 */
namespace Misazo.MeldeVan.Application.Measurement.Command;

using System;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Measurement;
using Misazo.MeldeVan.Application.Measurement.Command;
using Microsoft.EntityFrameworkCore;

public record ChangeMeasurementItemPictureDescription(Guid PictureId, string Description) : IRequest;

public class ChangeMeasurementItemPictureDescriptionHandler : IRequestHandler<ChangeMeasurementItemPictureDescription>
{
    private readonly IApplicationDbContext db;

    public ChangeMeasurementItemPictureDescriptionHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public async Task Handle(ChangeMeasurementItemPictureDescription request, CancellationToken cancel)
    {
        // ExecuteUpdateAsync sends the update straight to the database, without loading entities
        // or calling SaveChangesAsync. Every link row with this PictureId gets the new text, and a
        // PictureId with no rows changes nothing.
        await db.MeasurementItemPicture
            .Where(c => c.PictureId == request.PictureId)
            .ExecuteUpdateAsync(s => s.SetProperty(c => c.Description, request.Description), cancel)
            .ConfigureAwait(false);
    }
}
