/*
 * Stamps or clears completion on a batch of invoice items and saves them with one SaveChangesAsync
 * call. When Completed is true, each item gets the current local time and the current user's id.
 * When it is false, both fields become null, so reopening an item also drops who completed it.
 */
#nullable enable
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Command; 

public record MarkInvoiceItemsAsCompleted(OutgoingInvoiceItem[] InvoiceItems, bool Completed) : IRequest;

public class MarkInvoiceItemsAsCompletedHandler : IRequestHandler<MarkInvoiceItemsAsCompleted> {
    private readonly IApplicationDbContext _db;
    private readonly IUser _user;

    public MarkInvoiceItemsAsCompletedHandler(IApplicationDbContext db, IUser user) {
        _db = db;
        _user = user;
    }
    
    public Task Handle(MarkInvoiceItemsAsCompleted request, CancellationToken cancel) {
        foreach (var invoiceItem in request.InvoiceItems) {
            invoiceItem.Completed = request.Completed ? System.DateTime.Now : null;
            invoiceItem.CompletedByUserId = request.Completed ? _user.Id : null;
            
            // Every item is tracked before the single save; an empty array still calls
            // SaveChangesAsync.
            _db.Track(invoiceItem);
        }
        
        return _db.SaveChangesAsync(cancel);
    }
}
