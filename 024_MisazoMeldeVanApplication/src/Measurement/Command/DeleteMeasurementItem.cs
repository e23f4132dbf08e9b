/*
 * Soft-deletes a measurement item together with its linked documents and pictures in one
 * transaction and removes it from the in-memory budget. It then re-runs the complete-measurement
 * command with the budget's current completion state, so the closing item and prognosis follow the
 * remaining items.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Measurement.Command;

using Misazo.MeldeVan.Domain.Entities;

public record DeleteMeasurementItem(MeasurementItem MeasurementItem, Budget Budget) : IRequest;

public class DeleteMeasurementItemHandler(IApplicationDbContext db, IRequestHandler<CompleteMeasurement> completeMeasurementItemHandler) : IRequestHandler<DeleteMeasurementItem>
{
    public Task Handle(DeleteMeasurementItem request, CancellationToken cancel)
    {
        return request.Budget == null
            ? Task.CompletedTask
            : db.ExecuteInTransactionAsync(async () =>
            {
                // An empty id skips everything, including removal from the budget list and the
                // completion re-run.
                if (request.MeasurementItem.Id != Guid.Empty)
                {
                    // Document keys are read before the link rows are soft-deleted, because the
                    // document delete filters by those keys.
                    var docKeys = await db.MeasurementItemDocument.Where(c => c.MeasurementItemId == request.MeasurementItem.Id).Select(c => c.DocumentId).ToListAsync(cancel).ConfigureAwait(false);

                    if (docKeys != null && docKeys.Count > 0)
                    {
                        await db.SoftDeleteAsync<MeasurementItemDocument>(c => c.MeasurementItemId == request.MeasurementItem.Id, cancel).ConfigureAwait(false);
                        await db.SoftDeleteAsync<Document>(c => docKeys.Contains(c.Id), cancel).ConfigureAwait(false);
                    }

                    // Pictures follow the same order: collect the ids, soft-delete the links, then
                    // soft-delete the pictures.
                    var picKeys = await db.MeasurementItemPicture.Where(c => c.MeasurementItemId == request.MeasurementItem.Id).Select(c => c.PictureId).ToListAsync(cancel).ConfigureAwait(false);
                    if (picKeys != null && picKeys.Count > 0)
                    {
                        await db.SoftDeleteAsync<MeasurementItemPicture>(c => c.MeasurementItemId == request.MeasurementItem.Id, cancel).ConfigureAwait(false);
                        await db.SoftDeleteAsync<Picture>(c => picKeys.Contains(c.Id), cancel).ConfigureAwait(false);
                    }

                    await db.SoftDeleteAsync<MeasurementItem>(c => c.Id == request.MeasurementItem.Id, cancel).ConfigureAwait(false);
                    // The following completion step picks its candidate item from this in-memory
                    // list, so the deleted item must be gone from it first.
                    request.Budget.MeasurementItem.RemoveAll(c => c.Id == request.MeasurementItem.Id);

                    // Passing the current IsMeasurementCompleted keeps that state. If the budget
                    // is complete, the newest remaining item becomes closing or a new closing item
                    // is created. If it is not complete, any remaining uninvoiced closing flag is
                    // cleared.
                    await completeMeasurementItemHandler.Handle(new CompleteMeasurement(request.Budget, request.Budget.IsMeasurementCompleted, null), cancel).ConfigureAwait(false);
                }
            });
    }
}
