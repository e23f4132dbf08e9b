/*
 * Saves one outgoing invoice item together with its invoice, but only while the IsLastInvoice
 * handler says that invoice is the last one. Inside one database transaction, a modified item has
 * its sub items soft-deleted and is recalculated with the project's default VAT rate. Its
 * completion stamp is then refreshed or cleared. The budget's invoiced flag is updated either on
 * the loaded budget or through the UpdateBudgetInvoiced handler. After the transaction the
 * addition lists are refilled, and the result reports whether the budget's invoiced state changed.
 */
#nullable enable
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command; 

public record SaveOutgoingInvoiceItem(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice Invoice, OutgoingInvoiceItem InvoiceItem) : IRequest<SaveOutgoingInvoiceItemResult>;

public record SaveOutgoingInvoiceItemResult(InvoiceStoreResult StoreResult, bool BudgetChanged);

public class SaveOutgoingInvoiceItemHandler : IRequestHandler<SaveOutgoingInvoiceItem, SaveOutgoingInvoiceItemResult> {
    private readonly IApplicationDbContext _db;
    private readonly IUser _user;
    private readonly IRequestHandler<UpdateBudgetInvoiced, bool> _updateBudgetInvoiced;
    private readonly IRequestHandler<Query.IsLastInvoice, bool> _isLastInvoice;
    private readonly IRequestHandler<Query.GetOutgoingInvoicesWithAdditions, System.Collections.Generic.List<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice>> _getInvoices;
    
    public SaveOutgoingInvoiceItemHandler(IApplicationDbContext db, IUser user, IRequestHandler<UpdateBudgetInvoiced, bool> updateBudgetInvoiced, IRequestHandler<Query.IsLastInvoice, bool> isLastInvoice, IRequestHandler<Query.GetOutgoingInvoicesWithAdditions, System.Collections.Generic.List<Misazo.MeldeVan.Domain.Entities.OutgoingInvoice>> getInvoices) {
        _db = db;
        _user = user;
        _updateBudgetInvoiced = updateBudgetInvoiced;
        _isLastInvoice = isLastInvoice;
        _getInvoices = getInvoices;
    }
    
    public async Task<SaveOutgoingInvoiceItemResult> Handle(SaveOutgoingInvoiceItem request, CancellationToken cancel) {
        // Unlike saving the invoice itself, every item save needs the invoice to be the last one,
        // not only a reopen.
        if (!await _isLastInvoice.Handle(new Query.IsLastInvoice(request.Invoice), cancel).ConfigureAwait(false)) {
            return new SaveOutgoingInvoiceItemResult(InvoiceStoreResult.OnlyLastAllowed, false);
        }

        bool budgetChanged = false;
        
        await _db.ExecuteInTransactionAsync(async () => {
            if (request.InvoiceItem.IsModified()) {
                await _db.SoftDeleteAsync<OutgoingInvoiceSubItem>(c => c.OutgoingInvoiceItemId == request.InvoiceItem.Id, cancel).ConfigureAwait(false);
                // Clearing the loaded collection keeps it in step with the rows just soft-deleted,
                // so ItemModified works on an item with no sub items.
                request.InvoiceItem.OutgoingInvoiceSubItem.Clear();
                
                var calc = await GetCalculator(request.Invoice.ProjectId, cancel).ConfigureAwait(false);
            
                calc.ItemModified(request.InvoiceItem, request.Invoice);
            }

            // An item completed by the current user gets a fresh timestamp. One completed by
            // another user loses its completion, so saving it reopens it. Items with no
            // CompletedByUserId are left as they are.
            if (request.InvoiceItem.CompletedByUserId != null) {
                if (request.InvoiceItem.CompletedByUserId == _user.Id) {
                    request.InvoiceItem.Completed = System.DateTime.Now;
                }
                else {
                    request.InvoiceItem.Completed = null;
                    request.InvoiceItem.CompletedByUserId = null;
                }
            }
            
            _db.Track(request.Invoice);
            _db.Track(request.InvoiceItem);

            if (request.InvoiceItem.Budget != null) {
                // IsInvoiced follows whether a quantity is set: a TotalQuantity equal to its
                // default, such as 0, clears the flag, and 3 sets it.
                request.InvoiceItem.Budget.IsInvoiced = request.InvoiceItem.TotalQuantity != default;
                _db.Track(request.InvoiceItem.Budget);
                
                budgetChanged = request.InvoiceItem.Budget.IsModified(c => c.IsInvoiced); 
            }
            else {
                // Without a loaded budget, the UpdateBudgetInvoiced handler decides from the
                // invoice and item ids, and its answer becomes budgetChanged.
                var invoiceUpdated = await _updateBudgetInvoiced.Handle(new UpdateBudgetInvoiced(request.Invoice.Id, request.InvoiceItem.Id), cancel).ConfigureAwait(false);
                budgetChanged = invoiceUpdated;
            }

            // Saving inside the callback lets the soft delete and the tracked changes commit or
            // fail together.
            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        }).ConfigureAwait(false);

        // The saved line changes its addition's amounts, so an addition invoice's detail rows are filled again.
        await _getInvoices.RefillAdditionListAsync(request.Invoice, cancel).ConfigureAwait(false);

        return new SaveOutgoingInvoiceItemResult(InvoiceStoreResult.Success, budgetChanged);
    }
    
    private async Task<OutgoingInvoiceCalculator> GetCalculator(System.Guid projectId, CancellationToken cancel) {
        var defaultVatRate = await _db.Project
            .Where(c => c.Id == projectId)
            .Select(c => c.DefaultVatRate)
            .SingleAsync(cancel).ConfigureAwait(false);

        return new OutgoingInvoiceCalculator(defaultVatRate);
    }
}
