/*
 * Saves an incoming invoice and then brings its items in line with it, in two separate saves. The
 * invoice's change state is read before the first save. A changed amount is spread over the items
 * by their percentage shares. A changed customer reassigns each item's tender and addition from
 * the tender lookup. A new invoice, or a changed order number, copies the last inserted order
 * number's project, tender and addition onto every item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Command;

public class SaveIncomingInvoiceHandler : IRequestHandler<SaveIncomingInvoice, SaveIncomingInvoiceResult>
{
    public SaveIncomingInvoiceHandler(
        IApplicationDbContext db,
        IRequestHandler<GetTenderPriceRequests, List<TenderPriceRequest>> getTenders)
    {
        this.db = db;
        this.getTenders = getTenders;
    }

    /// <summary>
    /// A null invoice returns an empty result and saves nothing.
    /// </summary>
    public async Task<SaveIncomingInvoiceResult> Handle(SaveIncomingInvoice request,
        CancellationToken cancel)
    {
        if (request.Invoice == null)
            return new SaveIncomingInvoiceResult();

        // These flags are read before the invoice is tracked and saved, so later steps see the
        // state the invoice arrived with.
        var isAdded = request.Invoice.IsAdded();
        var amountModified = request.Invoice.IsModified<Misazo.MeldeVan.Domain.Entities.IncomingInvoice>(c => c.Amount);
        var customerModified = request.Invoice.IsModified<Misazo.MeldeVan.Domain.Entities.IncomingInvoice>(c => c.CustomerId);
        // A new invoice counts as an order-number change, but only when a last inserted order
        // number is supplied.
        var orderNrModified = (request.Invoice.IsModified<Misazo.MeldeVan.Domain.Entities.IncomingInvoice>(c => c.OrderNr) || isAdded) &&
                              request.LastInsertedOrderNr != null;

        db.Track(request.Invoice);
        await db.SaveChangesAsync(cancel).ConfigureAwait(false);

        // A new invoice starts with an empty item list instead of the request's items.
        var items = isAdded ? [] : request.InvoiceItems;

        if (amountModified)
        {
            foreach (var item in items)
                item.Amount = (request.Invoice.Amount * item.ProportionPercent) / 100;
        }

        // Update tender and addition
        if (customerModified && items.Count > 0)
        {
            var projectTenders = await getTenders.Handle(new GetTenderPriceRequests(request.Invoice.Id, false),
                    cancel)
                .ConfigureAwait(false);

            // Only projects with exactly one tender are kept, so items on projects with several
            // tenders fall through and are cleared.
            var projectTenderDict = projectTenders.GroupBy(c => c.ProjectId).Where(c => c.Count() == 1)
                .ToDictionary(c => c.Key, c => c.First());
            var additionIds = projectTenderDict.Values.Where(c => c.AdditionId.HasValue)
                .Select(c => c.AdditionId!.Value).ToArray();
            // Additions are valid only if no other addition references them through InverseParent;
            // the query is skipped when there are no ids.
            var validAdditionIds = additionIds.Length > 0
                ? await db.Addition
                    .Where(p => !p.InverseParent.Any() && additionIds.Contains(p.Id))
                    .Select(p => p.Id).ToArrayAsync(cancel).ConfigureAwait(false)
                : [];

            foreach (var invoiceItem in items)
            {
                if (invoiceItem.ProjectId != null && projectTenderDict.TryGetValue(invoiceItem.ProjectId.Value,
                        out var projectTender))
                {
                    invoiceItem.TenderId = projectTender.TenderId;
                    invoiceItem.AdditionId = projectTender.AdditionId is { } id && validAdditionIds.Contains(id)
                        ? projectTender.AdditionId
                        : null;
                    continue;
                }

                // Items without a project, or whose project has no single tender, lose both tender
                // and addition.
                invoiceItem.TenderId = null;
                invoiceItem.AdditionId = null;
            }
        }

        // First time touched so all items should be updated
        if (orderNrModified)
        {
            // When there are no items, one is created holding 100 percent of the invoice amount.
            if (items.Count == 0)
                items.Add(new IncomingInvoiceItem
                {
                    Id = Guid.CreateVersion7(),
                    IncomingInvoiceId = request.Invoice.Id,
                    ProportionPercent = 100,
                    Amount = request.Invoice.Amount
                });

            // This runs after the customer step, so the order number's values overwrite any tender
            // set there.
            foreach (var item in items)
            {
                item.ProjectId = request.LastInsertedOrderNr!.ProjectId;
                item.TenderId = request.LastInsertedOrderNr.TenderId;
                item.AdditionId = request.LastInsertedOrderNr.AdditionId;
            }
        }

        db.Track(items);
        await db.SaveChangesAsync(cancel).ConfigureAwait(false);

        // The caller is told to clear the last order number whenever any of the three changes
        // applied.
        return new SaveIncomingInvoiceResult
            { ClearLastInsertedOrderNr = amountModified || customerModified || orderNrModified, CustomerChanged = customerModified };
    }

    private readonly IApplicationDbContext db;
    private readonly IRequestHandler<GetTenderPriceRequests, List<TenderPriceRequest>> getTenders;
}
