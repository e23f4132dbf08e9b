using MediatR;
using System;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using System.Threading.Tasks;
using System.Threading;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Services;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command
{
    /// <summary>
    /// Command which save outgoing invoice sub item in database
    /// </summary>
    /// <param name="Invoice">Invoice in which we are saving subtreminy</param>
    /// <param name="InvoiceItem">Invoice item in which we are saving subterminy</param>
    /// <param name="InvoiceSubItem">Invoice sub item which we are saving</param>
    public record SaveOutgoingInvoiceSubItem(
        Domain.Entities.OutgoingInvoice Invoice,
        Domain.Entities.OutgoingInvoiceItem InvoiceItem,
        Domain.Entities.OutgoingInvoiceSubItem InvoiceSubItem)
        : IRequest<SaveOutgoingInvoiceSubItemResult>;

    /// <summary>
    /// Result of <see cref="SaveOutgoingInvoiceSubItemHandler"/> operation.
    /// </summary>
    /// <param name="StoreResult">Code of save operation.</param>
    /// <param name="BudgetChanged">Bool value whichs shows if budget has been changed while saving new subItem.</param>
    public record SaveOutgoingInvoiceSubItemResult(InvoiceStoreResult StoreResult, bool BudgetChanged);

    /// <summary>
    /// Handle <see cref="SaveOutgoingInvoiceSubItem"/> which save invoiceInvoiceSubItem in database
    /// </summary>
    public class SaveOutgoingInvoiceSubItemHandler : IRequestHandler<SaveOutgoingInvoiceSubItem, SaveOutgoingInvoiceSubItemResult>
    {
        IApplicationDbContext _db;
        IUser _user;
        IRequestHandler<UpdateBudgetInvoiced, bool> _updateBudgetInvoiced;
        IRequestHandler<IsLastInvoice, bool> _isLastInvoice;
        IRequestHandler<GetOutgoingInvoicesWithAdditions, System.Collections.Generic.List<Domain.Entities.OutgoingInvoice>> _getInvoices;

        /// <summary>
        /// Constructor to initiate <see cref="SaveOutgoingInvoiceSubItemHandler"/>
        /// </summary>
        /// <param name="db">Application database context.</param>
        /// <param name="user">App user.</param>
        /// <param name="updateBudgetInvoiced">MediatR.IRequestHandler of <see cref="UpdateBudgetInvoiced"/>.</param>
        /// <param name="isLastInvoice">MediatR.IRequestHandler of <see cref="IsLastInvoice"/>.</param>
        /// <param name="getInvoices">MediatR.IRequestHandler of <see cref="GetOutgoingInvoicesWithAdditions"/>.</param>
        public SaveOutgoingInvoiceSubItemHandler(IApplicationDbContext db, IUser user, IRequestHandler<UpdateBudgetInvoiced, bool> updateBudgetInvoiced, IRequestHandler<IsLastInvoice, bool> isLastInvoice, IRequestHandler<GetOutgoingInvoicesWithAdditions, System.Collections.Generic.List<Domain.Entities.OutgoingInvoice>> getInvoices)
        {
            _db = db;
            _user = user;
            _updateBudgetInvoiced = updateBudgetInvoiced;
            _isLastInvoice = isLastInvoice;
            _getInvoices = getInvoices;
        }

        /// <summary>
        /// Process request
        /// </summary>
        /// <param name="request">Request <see cref="SaveOutgoingInvoiceSubItem"/> to process</param>
        /// <param name="cancel">Cancellation Token.</param>
        /// <returns><see cref="SaveOutgoingInvoiceSubItemResult"/> with result.</returns>
        public async Task<SaveOutgoingInvoiceSubItemResult> Handle(SaveOutgoingInvoiceSubItem request, CancellationToken cancel)
        {
            // Only the newest invoice of the project may change. Otherwise this returns
            // OnlyLastAllowed before any transaction starts, so nothing is written.
            if (!await _isLastInvoice.Handle(new(request.Invoice), cancel).ConfigureAwait(false))
                return new(InvoiceStoreResult.OnlyLastAllowed, false);

            bool budgetChanged = false;

            await _db.ExecuteInTransactionAsync(async () =>
            {
                // Totals are recalculated only for an added or modified sub item, so an unchanged
                // one skips the project lookup.
                if (request.InvoiceSubItem.IsModified() || request.InvoiceSubItem.IsAdded())
                {
                    var calculator = await GetCalculator(request.Invoice.ProjectId, cancel).ConfigureAwait(false);
                    calculator.SubItemModified(request.InvoiceSubItem, request.InvoiceItem, request.Invoice);
                }

                // Sub items still holding an empty id are new. They are marked as added and given
                // an id here, before tracking, so the save inserts them instead of updating rows
                // that don't exist.
                foreach (var subItem in request.InvoiceItem.OutgoingInvoiceSubItem.Where(p => p.Id == Guid.Empty))
                {
                    subItem.MarkAsAdded();
                    subItem.Id = Guid.CreateVersion7();
                }
                // Saving changes a completed item. The completion mark is kept, with a fresh time,
                // only when the current user set it. A mark set by anyone else is cleared.
                if (request.InvoiceItem.CompletedByUserId != null)
                {
                    if (request.InvoiceItem.CompletedByUserId == _user.Id)
                    {
                        request.InvoiceItem.Completed = DateTime.Now;
                    }
                    else
                    {
                        request.InvoiceItem.Completed = null;
                        request.InvoiceItem.CompletedByUserId = null;
                    }
                }

                // Tracking happens after the recalculation and id assignment above, so the changed
                // totals and new rows are included.
                _db.Track(request.Invoice);
                _db.Track(request.InvoiceItem);
                _db.Track(request.InvoiceSubItem);

                // If the budget is loaded, its flag is set directly: any non-zero total quantity,
                // including a negative one, marks it invoiced. A total of 0 clears the flag.
                if (request.InvoiceItem.Budget != null)
                {
                    request.InvoiceItem.Budget.IsInvoiced = request.InvoiceItem.TotalQuantity != decimal.Zero;
                    _db.Track(request.InvoiceItem.Budget);
                    // This reports a change only when IsInvoiced really flipped, not when it was
                    // set to the value it already had.
                    budgetChanged = request.InvoiceItem.Budget.IsModified(c => c.IsInvoiced);
                }
                else
                {
                    // Without a loaded budget, the budget flag is updated through
                    // UpdateBudgetInvoiced, which reports whether it changed.
                    var result = await _updateBudgetInvoiced.Handle(new(request.Invoice.Id, request.InvoiceItem.Id), cancel).ConfigureAwait(false);
                    budgetChanged = result;
                }

                // A single save inside the transaction commits the totals, completion mark and
                // budget flag together, or none of them.
                await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
            }).ConfigureAwait(false);

            // The saved sub line changes its addition's amounts, so an addition invoice's detail rows are filled again.
            await _getInvoices.RefillAdditionListAsync(request.Invoice, cancel).ConfigureAwait(false);

            return new(InvoiceStoreResult.Success, budgetChanged);
        }

        private async Task<OutgoingInvoiceCalculator> GetCalculator(Guid projectId, CancellationToken cancel)
        {
            // SingleAsync throws if the project does not exist, which aborts the transaction.
            return new OutgoingInvoiceCalculator(
                await _db.Project
                .Where(c => c.Id == projectId)
                .Select(c => c.DefaultVatRate)
                .SingleAsync(cancel)
                .ConfigureAwait(false));
        }
    }
}
