/*
 * Saves a measurement item for a budget as a MediatR request and reports whether its status and
 * quantity were marked modified. A new item (empty Id) gets a fresh id, the budget id, the status
 * of the budget's project, and a two-level sequence number taken from the budget's existing items,
 * and is then tracked. An existing item is tracked only if it has no outgoing invoice, or if its
 * notes or status changed. Pending changes are then saved in one call.
 */
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using System.Linq.Expressions;
using Misazo.MeldeVan.Common.Extensions;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Domain.Enums;
using MediatR;

namespace Misazo.MeldeVan.Application.Measurement.Command;

public record SaveMeasurementItemResult(bool StatusModified, bool QuantityModified);
public record SaveMeasurementItem(MeasurementItem? MeasurementItem, Guid? BudgetId) : IRequest<SaveMeasurementItemResult>;

public class SaveMeasurementItemHandler(IApplicationDbContext db) : IRequestHandler<SaveMeasurementItem, SaveMeasurementItemResult>
{
    IApplicationDbContext _db = db;
    public async Task<SaveMeasurementItemResult> Handle(SaveMeasurementItem request, CancellationToken cancel)
    {
        // A missing item or budget id returns (false, false) and saves nothing.
        if (request.MeasurementItem is null || request.BudgetId is null) { return new SaveMeasurementItemResult(false, false); }
        // Both flags are read before the status is overwritten below, so they describe the
        // incoming edits.
        var statusModified = request.MeasurementItem.IsModified(p => p.MeasurementStatus);
        var quantityModified = request.MeasurementItem.IsModified(p => p.Quantity);
        if (request.MeasurementItem.Id == Guid.Empty)
        {
            int? seq = await _db.MeasurementItem
                .Where(p => p.BudgetId == request.BudgetId)
                .MaxAsync(p => (int?)p.SequenceNr, cancel)
                .ConfigureAwait(false);
            int? seq2 = 1;
            if (seq.HasValue)
            {
                var result = await _db.MeasurementItem
                    .Where(p => p.BudgetId == request.BudgetId && p.SequenceNr == seq)
                    .Select(p => new { p.OutgoingInvoiceId, p.SequenceNr2 })
                    .ToListAsync(cancel)
                    .ConfigureAwait(false);
                // With highest SequenceNr 4: if any row at 4 is invoiced, the item gets 5/1;
                // otherwise rows with SequenceNr2 1 and 2 give 4/3.
                if (result.Any(p => p.OutgoingInvoiceId.HasValue))
                {
                    seq = seq + 1;
                }
                else if (result.Any())
                {
                    var entries = result;
                    seq2 = entries.Max(p => p.SequenceNr2) + 1;
                }
            }
            else
            {
                // The budget's first item starts at 1/1.
                seq = 1;
            }
            request.MeasurementItem.Id = Guid.CreateVersion7();
            request.MeasurementItem.BudgetId = (Guid)request.BudgetId;
            request.MeasurementItem.MeasurementStatus = await _db.Budget
                .Where(p => p.Id == request.BudgetId)
                .Select(p => p.Project.MeasurementStatus)
                .FirstOrDefaultAsync(cancel)
                .ConfigureAwait(false);
            request.MeasurementItem.SequenceNr = (int)seq;
            request.MeasurementItem.SequenceNr2 = (int)seq2;
            _db.Track(request.MeasurementItem);
        }
        else if (request.MeasurementItem.OutgoingInvoiceId is null || request.MeasurementItem
                .IsModified(p => p.InternalNotes, p => p.MeasurementStatus))
        {
            _db.Track(request.MeasurementItem);
        }
        await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        var response = new SaveMeasurementItemResult(statusModified, quantityModified);
        return response;
    }
}
