/*
 * Saves an incoming invoice item after deriving dependent fields. It notes which fields the caller
 * changed and loads the invoice's tender price requests once. It then clears a cost group tied to
 * a project and fills or clears the tender and addition ids from those tenders. Finally it keeps
 * Amount and ProportionPercent consistent with the invoice amount and saves everything in one
 * SaveChangesAsync call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.Common;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;

#nullable enable

namespace Misazo.MeldeVan.Application.IncomingInvoice.Command;

/// <summary>
/// saves (adds or modifies) <see cref="IncomingInvoiceItem"/> databased on fields provided
/// cost group is removed if <see cref="IncomingInvoiceItem.ProjectId"/> is set
/// tenderId is set if <see cref="IncomingInvoiceItem.ProjectId"/> is pointing to a project with only one Tender
/// additionId is set if tender is set and given project has Addition set
/// </summary>
public class SaveIncomingInvoiceItemHandler : IRequestHandler<SaveIncomingInvoiceItem> {
    private readonly IApplicationDbContext _db;
    private readonly IRequestHandler<GetTenderPriceRequests, List<TenderPriceRequest>> _getTenders;

    public SaveIncomingInvoiceItemHandler(IApplicationDbContext db, IRequestHandler<GetTenderPriceRequests, List<TenderPriceRequest>> getTenders) {
        _db = db;
        _getTenders = getTenders;
    }

    /// <inheritdoc />
    public async Task Handle(SaveIncomingInvoiceItem request, CancellationToken cancel) {
        var invoice = request.Invoice;
        var invoiceItem = request.InvoiceItem;
        if (invoiceItem == null) {
            return;
        }

        // These flags are read before this method assigns any field, so the branches below react
        // only to the request's own changes.
        var isNew = invoiceItem.IsAdded();
        var amountChanged = invoiceItem.IsModified(c => c.Amount);
        var ratioChanged = invoiceItem.IsModified(c => c.ProportionPercent);
        var projectIdUpdatedToNotNull = invoiceItem.IsModified(c => c.ProjectId);
        var tenderIdUpdatedToNotNull = invoiceItem.IsModified(c => c.TenderId);
        var additionIdUpdated = invoiceItem.IsModified(c => c.AdditionId);
        // Loaded once and reused by every branch below.
        var tendersList = await _getTenders.Handle(new GetTenderPriceRequests(invoice.Id, true), cancel).ConfigureAwait(false);
        // Cost groups with no project stay; one bound to some project is dropped when ProjectId
        // changed.
        if (projectIdUpdatedToNotNull && invoiceItem.CostGroupId != null &&
            await _db.CostGroup.AnyAsync(p => p.Id == invoiceItem.CostGroupId && p.ProjectId != null, cancel).ConfigureAwait(false)
           ) {
            invoiceItem.CostGroupId = null;
        }

        // Only the first matching branch runs: new item or project change, then tender change,
        // then addition change. A project is applied only when the invoice has a customer.
        if ((isNew || projectIdUpdatedToNotNull) && invoiceItem.ProjectId != null && invoice.CustomerId != null) {
            var tenderList = tendersList.FindAll(p => p.ProjectId == invoiceItem.ProjectId.Value);
            // Example: two tenders for the project clear both ids. Exactly one sets TenderId and
            // keeps its AdditionId only if IsParentAdditionAsync accepts it.
            if (tenderList.Count == 1) {
                var tender = tenderList.Single();
                invoiceItem.TenderId = tender.TenderId;
                invoiceItem.AdditionId = tender.AdditionId != null && await IsParentAdditionAsync(tender.AdditionId.Value, cancel).ConfigureAwait(false)
                    ? tender.AdditionId
                    : null;
            } else {
                invoiceItem.TenderId = null;
                invoiceItem.AdditionId = null;
            }
        } else if (tenderIdUpdatedToNotNull && invoiceItem.TenderId != null) {
            // No tender row with this id leaves AdditionId null.
            var additionId = tendersList.FirstOrDefault(p => p.TenderId == invoiceItem.TenderId)?.AdditionId;
            invoiceItem.AdditionId = additionId != null && await IsParentAdditionAsync(additionId.Value, cancel).ConfigureAwait(false)
                ? additionId
                : null;
        } else if (additionIdUpdated && invoiceItem.AdditionId != null) {
            // One match sets the tender. With none or several, a current tender outside the
            // matches is cleared, and an empty list always clears it.
            var tenderList = tendersList.FindAll(p => p.ProjectId == invoiceItem.ProjectId && p.AdditionId == invoiceItem.AdditionId.Value);
            if (tenderList.Count == 1) {
                invoiceItem.TenderId = tenderList[0].TenderId;
            } else if (invoiceItem.TenderId != null && tenderList.All(p => p.TenderId != invoiceItem.TenderId)) {
                invoiceItem.TenderId = null;
            }
        }

        // A nonzero Amount drives the percentage; otherwise a nonzero percentage drives the
        // amount.
        if (isNew) {
            invoiceItem.Id = Guid.CreateVersion7();
            if (invoiceItem.Amount != decimal.Zero) {
                amountChanged = true;
            } else if (invoiceItem.ProportionPercent != decimal.Zero) {
                ratioChanged = true;
            }
        }

        if (amountChanged) {
            // Amount wins when both changed. Example: 250 of an invoice of 1000 gives 25; an
            // invoice amount of zero gives 0 instead of dividing by zero.
            invoiceItem.ProportionPercent = invoice.Amount == decimal.Zero ? decimal.Zero : invoiceItem.Amount / invoice.Amount * 100m;
        } else if (ratioChanged) {
            // Example: 25 percent of 1000 gives 250.
            invoiceItem.Amount = (invoiceItem.ProportionPercent == decimal.Zero) ? decimal.Zero : invoice.Amount * invoiceItem.ProportionPercent / 100m;
        }

        // Attaching before the single save makes all changes above persist together.
        _db.Track(invoiceItem);

        await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
    }

    /// <summary>
    /// True only for an existing addition with no entries in InverseParent.
    /// </summary>
    private Task<bool> IsParentAdditionAsync(Guid additionId, CancellationToken cancellationToken)
        => _db.Addition.AnyAsync(p => p.Id == additionId && !p.InverseParent.Any(), cancellationToken);
}
