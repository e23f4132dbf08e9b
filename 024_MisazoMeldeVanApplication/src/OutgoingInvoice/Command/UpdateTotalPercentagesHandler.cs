/*
 * Sets a total percentage on an outgoing invoice's items, but only when the invoice is the last
 * one; otherwise it returns OnlyLastAllowed and changes nothing. Inside one transaction, items
 * that qualify lose their sub-items, take the requested percent and are passed to the project's
 * calculator. Each item's budget invoiced flag is then refreshed, either on the item's budget or
 * through UpdateBudgetInvoiced when the item has no budget. The invoice and all items are saved,
 * the addition invoice list is refilled, and the result reports whether any budget's invoiced flag
 * changed.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

/// <summary>
/// Handler for the UpdateTotalPercentages command.
/// </summary>
public class UpdateTotalPercentagesHandler : IRequestHandler<UpdateTotalPercentages, UpdateTotalPercentagesResult>
{
    private readonly IApplicationDbContext _db;
    private readonly IRequestHandler<GetOutgoingInvoiceCalculator, OutgoingInvoiceCalculator> _getOutgoingInvoiceCalculator;
    private readonly IRequestHandler<UpdateBudgetInvoiced, bool> _updateBudgetInvoiced;
    private readonly IRequestHandler<IsLastInvoice, bool> _isLastInvoice;
    private readonly IRequestHandler<GetOutgoingInvoicesWithAdditions, List<Domain.Entities.OutgoingInvoice>> _getInvoices;

    public UpdateTotalPercentagesHandler(IApplicationDbContext db,
        IRequestHandler<GetOutgoingInvoiceCalculator, OutgoingInvoiceCalculator> getOutgoingInvoiceCalculator,
        IRequestHandler<UpdateBudgetInvoiced, bool> updateBudgetInvoiced,
        IRequestHandler<IsLastInvoice, bool> isLastInvoice,
        IRequestHandler<GetOutgoingInvoicesWithAdditions, List<Domain.Entities.OutgoingInvoice>> getInvoices)
    {
        _db = db;
        _getOutgoingInvoiceCalculator = getOutgoingInvoiceCalculator;
        _updateBudgetInvoiced = updateBudgetInvoiced;
        _isLastInvoice = isLastInvoice;
        _getInvoices = getInvoices;
    }

    /// <summary>
    /// Updates OutgoingInvoice, OutgoingInvoiceItems and total percentages.
    /// </summary>
    public async Task<UpdateTotalPercentagesResult> Handle(UpdateTotalPercentages request, CancellationToken cancel)
    {
        // -------------------------------------- Business Rules -------------------------------------- //
        var isLastInvoice = await _isLastInvoice.Handle(new IsLastInvoice(request.Invoice), cancel).ConfigureAwait(false);
        if (!isLastInvoice)
        {
            return new UpdateTotalPercentagesResult(InvoiceStoreResult.OnlyLastAllowed, false);
        }

        var budgetChanged = false;
        // One calculator is fetched for the invoice's project before the transaction starts and is
        // shared by every item.
        var calculator = await _getOutgoingInvoiceCalculator.Handle(new GetOutgoingInvoiceCalculator(request.Invoice.ProjectId), cancel).ConfigureAwait(false);

        // -------------------------------------- Update Database -------------------------------------- //
        await _db.ExecuteInTransactionAsync(async () =>
        {
            foreach (var invoiceItem in request.InvoiceItems)
            {
                // Only items with no period quantity and a total percent below the target qualify.
                // With a request of 50, an item at 40 is raised, while an item at 60, or one with
                // PeriodQuantity 5, is left as it is.
                if (invoiceItem.PeriodQuantity == 0 && invoiceItem.TotalPercent < request.Percent)
                {
                    // The sub-items are soft-deleted in the database and the in-memory list is
                    // emptied, so the item carries no old sub-items.
                    await _db.SoftDeleteAsync<OutgoingInvoiceSubItem>(c => c.OutgoingInvoiceItemId == invoiceItem.Id, cancel).ConfigureAwait(false);
                    invoiceItem.OutgoingInvoiceSubItem = new List<OutgoingInvoiceSubItem>();
                    invoiceItem.TotalPercent = request.Percent;
                    // Runs before TotalQuantity is read below, so the budget flag reflects the
                    // item after this call.
                    calculator.ItemModified(invoiceItem, request.Invoice);

                    if (invoiceItem.Budget is not null)
                    {
                        // The budget counts as invoiced whenever the item's total quantity is not
                        // zero.
                        invoiceItem.Budget.IsInvoiced = invoiceItem.TotalQuantity != 0;
                        _db.Track(invoiceItem.Budget);
                        // Becomes true once any budget's IsInvoiced value actually changed, and
                        // stays true for the rest of the loop.
                        budgetChanged |= invoiceItem.Budget.IsModified(c => c.IsInvoiced);
                    }
                    else
                    {
                        // this is additional item
                        budgetChanged |= await _updateBudgetInvoiced.Handle(new UpdateBudgetInvoiced(request.Invoice.Id, invoiceItem.Id), cancel).ConfigureAwait(false);
                    }
                }
            }

            _db.Track(request.Invoice);
            // Every item in the request is tracked and saved, including the items the loop
            // skipped.
            _db.Track<OutgoingInvoiceItem>(request.InvoiceItems);
            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        }).ConfigureAwait(false);

        // The filled lines change their additions' amounts, so an addition invoice's detail rows are filled again.
        await _getInvoices.RefillAdditionListAsync(request.Invoice, cancel).ConfigureAwait(false);

        // This point is reached only after the transaction has finished and the addition list has
        // been refilled.
        return new UpdateTotalPercentagesResult(InvoiceStoreResult.Success, budgetChanged);
    }
}
