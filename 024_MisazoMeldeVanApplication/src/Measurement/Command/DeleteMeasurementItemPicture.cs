/*
 * Soft-deletes one picture and its link to a measurement item in a single transaction, so the two
 * deletions are committed together.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Measurement.Command;

public record DeleteMeasurementItemPicture(Guid PictureId) : IRequest;

public class DeleteMeasurementItemPictureHandler(IApplicationDbContext db) : IRequestHandler<DeleteMeasurementItemPicture>
{
    public Task Handle(DeleteMeasurementItemPicture request, CancellationToken cancel)
    {
        return db.ExecuteInTransactionAsync(async () =>
        {
            // The link row is soft-deleted before the picture itself; both filter on the same id.
            await db.SoftDeleteAsync<MeasurementItemPicture>(c => c.PictureId == request.PictureId, cancel).ConfigureAwait(false);
            await db.SoftDeleteAsync<Picture>(c => c.Id == request.PictureId, cancel).ConfigureAwait(false);
        });
    }
}
