using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

using Misazo.MeldeVan.Domain.Entities;

/// <summary>
/// Command requesting that the current MeasurementQuantities for an outgoing invoice's
/// InvoiceItems be updated to reflect the sum of the confirmed MeasurementItem quantities
/// </summary>
/// <param name="InvoiceItems">The invoice's InvoiceItems to update</param>
/// <param name="Until">The date by which to consider the measurements</param>
/// <param name="ProjectId">The project to consider</param>
public record UpdateMeasurementsQuantities(List<OutgoingInvoiceItem> InvoiceItems, DateTime Until, Guid ProjectId) : IRequest;

/// <inheritdoc />
public class UpdateMeasurementsQuantitiesHandler : IRequestHandler<UpdateMeasurementsQuantities>
{
    private IApplicationDbContext _db;

    /// <inheritdoc />
    public UpdateMeasurementsQuantitiesHandler(IApplicationDbContext db)
    {
        _db = db;
    }

    /// <inheritdoc />
    public async Task Handle(UpdateMeasurementsQuantities request, CancellationToken cancel)
    {
        // Extends the cutoff to the last whole second of the given day, so measurements dated any
        // time that day up to 23:59:59 are counted; a measurement in the final sub-second fraction
        // is still excluded.
        var until = new DateTime(request.Until.Year, request.Until.Month, request.Until.Day, 23,59, 59);
        
        // Optional, alternative items are filtered out before grouping, so their invoice lines
        // fall back to 0 below.
        var query =
            from budget in _db.MeasurementItem
                .Where(p =>
                    p.Budget.ProjectId == request.ProjectId &&
                    p.Date <= until)
                .Where(p => p.Budget, Budget.IsNotOptAltExpExpr)
            group budget by budget.BudgetId into c
            select new
            {
                BudgetId = c.Key,
                Quantity = c
                    .Where(e =>
                        e.MeasurementStatus == MeasurementStatus.Confirmed ||
                        e.MeasurementStatus == MeasurementStatus.ConfirmedByTP)
                    .Sum(e => e.Quantity)
            };

        var measurements = await query.ToListAsync(cancel).ConfigureAwait(false);

        var res = measurements.ToDictionary(c => c.BudgetId, c => c.Quantity);

        foreach (var item in request.InvoiceItems)
            item.MeasurementsQuantity = res.GetValueOrDefault(item.BudgetId, 0);
        
        // Tracking is required so the changed quantities are picked up by the save that follows.
        _db.Track(request.InvoiceItems);

        await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
    }
}
