/*
 * Deletes an outgoing invoice unless it is closed, and reports whether the deletion touched a
 * project. A closed invoice is refused before any write. Otherwise three steps run in one
 * transaction, and each passes an id to the next: the items are removed, the invoice row is
 * bulk-deleted, and the invoicing process is updated.
 */
using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command;
public partial class TryDeleteOutgoingInvoiceHandler(IApplicationDbContext db) :
    IRequestHandler<TryDeleteOutgoingInvoice, DeleteOutgoingInvoiceResult>
{
    public async Task<DeleteOutgoingInvoiceResult> Handle(TryDeleteOutgoingInvoice request, CancellationToken cancel)
    {
        // The lookup filters on both id and the closed flag, so an invoice id absent from the
        // database passes this check.
        var isLastInvoice = await db.OutgoingInvoice.AnyAsync(p => p.Id == request.Invoice.Id && p.IsClosed, cancel).ConfigureAwait(false);
        if (isLastInvoice) return new DeleteOutgoingInvoiceResult(InvoiceDeleteResult.IsLastInvoice, false);

        var projectChanged = false;
        await db.ExecuteInTransactionAsync(async () =>
        {
            var type = request.Invoice.OutgoingInvoiceType;
            var previousId = await DeleteInvoiceItemsAsync(request.Invoice, cancel).ConfigureAwait(false);
            // ExecuteDeleteAsync sends the delete straight to the database without loading or
            // tracking the row.
            await db.OutgoingInvoice.Where(p => p == request.Invoice).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
            var projectId = await UpdateInvoicingProcessAsync(previousId, type, cancel).ConfigureAwait(false);
            // True only when an invoice with the returned id still exists and has a project id;
            // the lambda sets this captured flag, and the result reads it afterwards.
            projectChanged = (await db.OutgoingInvoice
                    .Where(p => p.Id == projectId)
                    .Select(p => (Guid?)p.ProjectId)
                    .FirstOrDefaultAsync(cancel).
                    ConfigureAwait(false)) != null;
        }).ConfigureAwait(false);
        return new DeleteOutgoingInvoiceResult(InvoiceDeleteResult.Success, projectChanged);
    }
}
