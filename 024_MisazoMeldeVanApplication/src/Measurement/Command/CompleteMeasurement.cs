/*
 * Marks a budget's measurement as completed or reopened inside one transaction, recalculating the
 * prognosis and maintaining a closing measurement item. Completing either reuses the newest item
 * as the closing one or creates a new closing item through the save-item handler. Reopening clears
 * the closing flag on a closing item that has no outgoing invoice.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Measurement.Command;

using Misazo.MeldeVan.Domain.Entities;

public record CompleteMeasurement(Budget Budget, bool Complete, DateTime? Date) : IRequest;

public class CompleteMeasurementHandler(IApplicationDbContext db, IRequestHandler<SaveMeasurementItem, SaveMeasurementItemResult> saveMeasurementItemHandler) : IRequestHandler<CompleteMeasurement>
{
    public Task Handle(CompleteMeasurement request, CancellationToken cancel)
    {
        // A null budget makes the command a no-op without opening a transaction.
        return request.Budget == null
            ? Task.CompletedTask
            : db.ExecuteInTransactionAsync(async () =>
                {
                    // On completion the candidate is the newest item by SequenceNr, with ties
                    // broken by SequenceNr2; on reopening it is the first item already flagged as
                    // closing.
                    MeasurementItem? item = request.Complete ? request.Budget.MeasurementItem.OrderByDescending(p => p.SequenceNr).ThenByDescending(p => p.SequenceNr2).FirstOrDefault() : request.Budget.MeasurementItem.Where(p => p.IsClosing).FirstOrDefault();
                    
                    // Reopening a budget with no closing item leaves the budget flag and prognosis
                    // unchanged; completing always updates them.
                    if (item != null || request.Complete)
                    {
                        request.Budget.IsMeasurementCompleted = request.Complete;
                        request.Budget.CalculatePrognosis(request.Complete);
                        db.Track(request.Budget);
                        await db.SaveChangesAsync(cancel).ConfigureAwait(false);
                    }

                    // A new closing item is created when there is nothing to reuse, when the
                    // newest item is already invoiced, or when a date is given; for example,
                    // Complete with a Date always creates one, even if the newest item is
                    // uninvoiced.
                    if (request.Complete && (item == null || item.OutgoingInvoiceId != null || request.Date != null))
                    {
                        MeasurementItem newItem = new() { Date = request.Date ?? DateTime.Now, IsClosing = true };
                        // The save puts the closing item into the tracked budget's MeasurementItem list.
                        await saveMeasurementItemHandler.Handle(new SaveMeasurementItem(newItem, request.Budget.Id), cancel).ConfigureAwait(false);
                    }
                    else
                    {
                        // When reopening, a closing item that already has an outgoing invoice
                        // keeps its flag.
                        if (item != null && item.OutgoingInvoiceId == null)
                        {
                            item.IsClosing = request.Complete;
                            db.Track(item);
                            await db.SaveChangesAsync(cancel).ConfigureAwait(false);
                        }
                    }
                }
            );
    }
}
