/*
 * Copies the project's deposit percentages onto the given invoice, recomputes its deposit and
 * saves it. The last-invoice query runs first, and any invoice that is not the last is rejected
 * with OnlyLastAllowed before anything is read or changed. The project's VAT rate and deposit
 * settings, plus the summed post prices of the budgets linked to the invoice's items, feed
 * OutgoingInvoiceCalculator, which changes the invoice in place. The save handler then stores it,
 * and the addition rows are refilled only on Success.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Domain.Services;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;

public class UpdatePercentFromMetadataHandler : IRequestHandler<UpdatePercentFromMetadata, UpdatePercentFromMetadataResult>
{
    private readonly IApplicationDbContext _db;
    private readonly IRequestHandler<Query.IsLastInvoice, bool> _isLastInvoice;
    private readonly IRequestHandler<SaveOutgoingInvoice, SaveOutgoingInvoiceResult> _saveOutgoingInvoice;
    private readonly IRequestHandler<Query.GetOutgoingInvoicesWithAdditions, List<Domain.Entities.OutgoingInvoice>> _getInvoices;

    public UpdatePercentFromMetadataHandler(IApplicationDbContext db, IRequestHandler<Query.IsLastInvoice, bool> isLastInvoice, IRequestHandler<SaveOutgoingInvoice, SaveOutgoingInvoiceResult> saveOutgoingInvoice,
        IRequestHandler<Query.GetOutgoingInvoicesWithAdditions, List<Domain.Entities.OutgoingInvoice>> getInvoices)
    {
        _db = db;
        _isLastInvoice = isLastInvoice;
        _saveOutgoingInvoice = saveOutgoingInvoice;
        _getInvoices = getInvoices;
    }

    public async Task<UpdatePercentFromMetadataResult> Handle(UpdatePercentFromMetadata request, CancellationToken cancel)
    {
        if (!await _isLastInvoice.Handle(new (request.Invoice), cancel).ConfigureAwait(false))
            return new UpdatePercentFromMetadataResult(InvoiceStoreResult.OnlyLastAllowed);

        // SingleAsync throws unless exactly one project matches the invoice's ProjectId, and the
        // projection reads only three columns.
        var project = await _db.Project.Where(c => c.Id == request.Invoice.ProjectId)
            .Select(c => new { c.DefaultVatRate, c.DepositPercent, c.MaxDepositPercent}).SingleAsync(cancellationToken: cancel).ConfigureAwait(false);
        
        request.Invoice.DepositPercent = project.DepositPercent;
        request.Invoice.MaxDepositPercent = project.MaxDepositPercent;
        var invoice = request.Invoice;

        // The filter runs on Budget rows, so a budget referenced by several items of this invoice
        // adds its PostPrice once, not once per item.
        invoice.BudgetPostPrice = await _db.Budget.Where(c => c.OutgoingInvoiceItem.Any(e => e.OutgoingInvoiceId == request.Invoice.Id && e.BudgetId == c.Id)).SumAsync(c => c.PostPrice, cancel).ConfigureAwait(false);

        // The percentages and BudgetPostPrice are set on the invoice before this call, so the
        // calculation sees the project's current values.
        new OutgoingInvoiceCalculator(project.DefaultVatRate).CalculateInvoiceDeposit(request.Invoice);

        var result = await _saveOutgoingInvoice.Handle(new (request.Invoice), cancel).ConfigureAwait(false);

        // The addition rows read the budget's post prices as the sum above does, so an addition invoice's detail rows are filled again.
        if (result.StoreResult == InvoiceStoreResult.Success)
        {
            await _getInvoices.RefillAdditionListAsync(request.Invoice, cancel).ConfigureAwait(false);
        }
        
        // The save's store result is passed through unchanged, whether or not the refill ran.
        return new UpdatePercentFromMetadataResult(result.StoreResult);
    }
}
