using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;
public partial class TryDeleteOutgoingInvoiceHandler
{
    /// <summary>
    /// Deletes the invoice's items with their sub-items, leaves the measurements it invoiced not
    /// invoiced again, and returns the invoice its creation closed
    /// (as CreateInvoice finds it): the latest earlier one of its type (a final invoice counts as an
    /// invoice) that, for an addition invoice, shares one of its additions; null when there is none.
    /// </summary>
    private async Task<Guid?> DeleteInvoiceItemsAsync(IReadonlyOutgoingInvoice invoice, CancellationToken cancel)
    {
        var type = invoice.OutgoingInvoiceType == OutgoingInvoiceType.Final ? OutgoingInvoiceType.Invoice : invoice.OutgoingInvoiceType;
        var additionIds = await db.OutgoingInvoiceItem.Where(c => c.OutgoingInvoiceId == invoice.Id && c.Budget.AdditionId != null)
            .Select(c => c.Budget.AdditionId).Distinct().ToListAsync(cancel).ConfigureAwait(false);
        var previousId = await db.OutgoingInvoice
            .Where(c => c.ProjectId == invoice.ProjectId && c.OutgoingInvoiceType == type && c.SequenceNr < invoice.SequenceNr
                        && (type != OutgoingInvoiceType.Addition || c.OutgoingInvoiceItem.Any(e => additionIds.Contains(e.Budget.AdditionId))))
            .OrderByDescending(c => c.SequenceNr)
            .Select(c => (Guid?)c.Id)
            .FirstOrDefaultAsync(cancel).ConfigureAwait(false);
        await db.MeasurementItem.Where(c => c.OutgoingInvoiceId == invoice.Id)
            .ExecuteUpdateAsync(q => q.SetProperty(c => c.OutgoingInvoiceId, (Guid?)null), cancel).ConfigureAwait(false);
        await db.OutgoingInvoiceSubItem.Where(c => c.OutgoingInvoiceItem.OutgoingInvoiceId == invoice.Id).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
        await db.OutgoingInvoiceItem.Where(c => c.OutgoingInvoiceId == invoice.Id).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
        return previousId;
    }

    /// <summary>
    /// Takes the invoicing one step back: the previous invoice is open again. Returns its id when
    /// the step was in the project's own invoices; addition invoices run apart from the project, so
    /// for them, and when there is no previous invoice, null.
    /// </summary>
    private async Task<Guid?> UpdateInvoicingProcessAsync(Guid? previousId, OutgoingInvoiceType type, CancellationToken cancel)
    {
        if (previousId is null) return null;
        await db.OutgoingInvoice.Where(c => c.Id == previousId)
            .ExecuteUpdateAsync(q => q.SetProperty(c => c.IsClosed, false), cancel).ConfigureAwait(false);
        return type == OutgoingInvoiceType.Addition ? null : previousId;
    }
}
