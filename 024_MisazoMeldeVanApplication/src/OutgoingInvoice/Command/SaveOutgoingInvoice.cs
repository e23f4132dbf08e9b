/*
 * Saves an outgoing invoice after checking whether it may be reopened. A reopen means IsClosed was
 * changed and is now false. It is allowed only when the IsLastInvoice handler says the invoice is
 * the last one; otherwise the result is OnlyLastAllowed and nothing is written. Before it is
 * tracked and saved, a modified invoice is recalculated by an OutgoingInvoiceCalculator built from
 * its project's default VAT rate.
 */
#nullable enable
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command; 

public record SaveOutgoingInvoice(Misazo.MeldeVan.Domain.Entities.OutgoingInvoice Invoice) : IRequest<SaveOutgoingInvoiceResult>;

public record SaveOutgoingInvoiceResult(InvoiceStoreResult StoreResult);

public class SaveOutgoingInvoiceHandler : IRequestHandler<SaveOutgoingInvoice, SaveOutgoingInvoiceResult> {
    private readonly IApplicationDbContext _db;
    private readonly IRequestHandler<Query.IsLastInvoice, bool> _isLastInvoice;

    public SaveOutgoingInvoiceHandler(IApplicationDbContext db, IRequestHandler<Query.IsLastInvoice, bool> isLastInvoice) {
        _db = db;
        _isLastInvoice = isLastInvoice;
    }

    public async Task<SaveOutgoingInvoiceResult> Handle(SaveOutgoingInvoice request, CancellationToken cancel) {
        // Only last can be updated - and not closed
        bool onlyLastAllowed = request.Invoice.IsModified(p => p.IsClosed) && !request.Invoice.IsClosed;
        // The last-invoice query runs only for a reopen, so other saves, including closing, skip
        // it. Afterwards the flag is true only when a non-last invoice is being reopened.
        if (onlyLastAllowed) {
            onlyLastAllowed = !await _isLastInvoice.Handle(new Query.IsLastInvoice(request.Invoice), cancel).ConfigureAwait(false);
        }
        
        if (onlyLastAllowed) {
            return new SaveOutgoingInvoiceResult(InvoiceStoreResult.OnlyLastAllowed);
        }
        
        if (request.Invoice.IsModified()) {
            var calc = await GetCalculator(request.Invoice.ProjectId, cancel).ConfigureAwait(false);
            
            calc.InvoiceModified(request.Invoice, decimal.Zero);
        }
        
        _db.Track(request.Invoice);
        
        await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        
        return new SaveOutgoingInvoiceResult(InvoiceStoreResult.Success);
    }

    private async Task<OutgoingInvoiceCalculator> GetCalculator(System.Guid projectId, CancellationToken cancel) {
        // SingleAsync throws if no project, or more than one, matches the id, so an invoice with
        // an unknown ProjectId fails before anything is saved.
        var defaultVatRate = await _db.Project
            .Where(c => c.Id == projectId)
            .Select(c => c.DefaultVatRate)
            .SingleAsync(cancel).ConfigureAwait(false);

        return new OutgoingInvoiceCalculator(defaultVatRate);
    }
}
