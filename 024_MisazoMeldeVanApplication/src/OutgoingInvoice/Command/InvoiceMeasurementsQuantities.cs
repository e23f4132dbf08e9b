/*
 * Fills an outgoing invoice's line quantities from the project's measurements and links those
 * measurements to the invoice. The handler first gets the project's calculator. Then, in one
 * transaction, it frees the measurements the invoice no longer covers and loads the eligible ones
 * for the lines' budget ids. It sums them per line, lets the calculator reprice, links them to the
 * invoice and saves. Only after that transaction commits does it refill the addition list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

/// <summary>
/// Request without a result; the handler writes each listed item's PeriodQuantity and saves the
/// items and the invoice it is given.
/// </summary>
public record InvoiceMeasurementsQuantities(
    List<OutgoingInvoiceItem> InvoiceItems,
    Misazo.MeldeVan.Domain.Entities.OutgoingInvoice Invoice,
    Guid ProjectId
) : IRequest;

public class InvoiceMeasurementsQuantitiesHandler : IRequestHandler<InvoiceMeasurementsQuantities>
{
    private IApplicationDbContext _db;
    private IRequestHandler<GetOutgoingInvoiceCalculator, OutgoingInvoiceCalculator> _getOutgoingInvoiceCalculator;
    private IRequestHandler<GetOutgoingInvoicesWithAdditions, List<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice>> _getInvoices;

    public InvoiceMeasurementsQuantitiesHandler(IApplicationDbContext db, IRequestHandler<GetOutgoingInvoiceCalculator, OutgoingInvoiceCalculator> getOutgoingInvoiceCalculator,
        IRequestHandler<GetOutgoingInvoicesWithAdditions, List<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice>> getInvoices)
    {
        _db = db;
        _getOutgoingInvoiceCalculator = getOutgoingInvoiceCalculator;
        _getInvoices = getInvoices;
    }

    public async Task Handle(InvoiceMeasurementsQuantities request, CancellationToken cancel)
    {
        var calculator = await _getOutgoingInvoiceCalculator.Handle(new(request.ProjectId), cancel).ConfigureAwait(false);
        var statuses = new[] { MeasurementStatus.Released, MeasurementStatus.Internal };
        // Keeps only the date part of MeasurementsUntil and sets the time to 23:59:59, so
        // measurements dated at any time up to that second of the cut-off day count.
        var until = new DateTime(request.Invoice.MeasurementsUntil.Year, request.Invoice.MeasurementsUntil.Month,
            request.Invoice.MeasurementsUntil.Day, 23, 59, 59);
        
        await _db.ExecuteInTransactionAsync(async () =>
        {
            // Budget ids of the lines; they select which measurements are summed and linked.
            var ibkeys = request.InvoiceItems.Select(p => p.BudgetId).ToArray();
            var bkeys = await (
                from i in  _db.OutgoingInvoiceItem
                join b in  _db.OutgoingInvoice on i.OutgoingInvoiceId equals b.Id
                where ibkeys.Contains(i.BudgetId) && b.MeasurementsUntil < until
                select i.BudgetId
            ).ToArrayAsync().ConfigureAwait(false);
            // Measurements of this invoice that a narrowed cut-off or their status leaves out are released for the next invoice.
            await _db.MeasurementItem.Where(m => m.OutgoingInvoiceId == request.Invoice.Id && (m.Date > until || !statuses.Contains(m.MeasurementStatus)))
                .ExecuteUpdateAsync(q => q.SetProperty(m => m.OutgoingInvoiceId, (Guid?)null), cancel).ConfigureAwait(false);
            // The released and internal measurements of the invoice's posts up to the cut-off that
            // no other invoice holds become this invoice's; each line invoices their quantity, and the
            // calculator derives the line's prices and the invoice's totals from it.
            var measurements = await _db.MeasurementItem
                .Where(m => ibkeys.Contains(m.BudgetId) && (m.OutgoingInvoiceId == null || m.OutgoingInvoiceId == request.Invoice.Id) && statuses.Contains(m.MeasurementStatus) && m.Date <= until)
                .ToListAsync(cancel).ConfigureAwait(false);
            foreach (var item in request.InvoiceItems)
            {
                // A line with no matching measurement gets 0; two measurements of 2.5 and 1.5 on
                // its budget id give 4.
                item.PeriodQuantity = measurements.Where(m => m.BudgetId == item.BudgetId).Sum(m => m.Quantity);
                // Runs after the quantity is set, since the calculator prices the line from it.
                calculator.ItemModified(item, request.Invoice);
            }

            // Linking happens after summing, so every summed measurement is now held by this
            // invoice, and later runs for other invoices skip it.
            measurements.ForEach(m => m.OutgoingInvoiceId = request.Invoice.Id);
            _db.Track(measurements);
            _db.Track(request.InvoiceItems);
            _db.Track(request.Invoice);
            // One save inside the transaction commits the links, line quantities and invoice
            // together with the earlier release.
            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        }).ConfigureAwait(false);

        // The invoiced quantities change their additions' amounts, so an addition invoice's detail rows are filled again.
        await _getInvoices.RefillAdditionListAsync(request.Invoice, cancel).ConfigureAwait(false);
    }
}
