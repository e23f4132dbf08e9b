/*
 * Handles DeleteIncomingInvoice by soft-deleting an invoice and its line items inside one
 * transaction on IApplicationDbContext. The items are marked first with a single predicate-based
 * call. Then the invoice instance passed in the request is flagged, tracked and saved, so the
 * caller's own object is changed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Command;

public class DeleteIncomingInvoiceHandler : IRequestHandler<DeleteIncomingInvoice>
{
    private readonly IApplicationDbContext _db;
    public DeleteIncomingInvoiceHandler(IApplicationDbContext db)
    {
        _db = db;
    }
        
    public Task Handle(DeleteIncomingInvoice request, CancellationToken cancel)
    {
        return _db.ExecuteInTransactionAsync(async () =>
        {
            await _db.SoftDeleteAsync<IncomingInvoiceItem>(c => c.IncomingInvoiceId == request.IncomingInvoice.Id, cancel).ConfigureAwait(false);
            request.IncomingInvoice.IsDeleted = true;
            // The caller's instance is tracked so that SaveChangesAsync writes the IsDeleted flag
            // set on it just above.
            _db.Track(request.IncomingInvoice);
            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
        });
    }
}
