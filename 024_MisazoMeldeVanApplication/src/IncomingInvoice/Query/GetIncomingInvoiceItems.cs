/*
 * Returns the stored item entities of one incoming invoice, filtered in the database by the parent
 * invoice id, with no related data included by this query.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.IncomingInvoice.Query;

public record GetIncomingInvoiceItems(Guid IncomingInvoiceId) : IRequest<List<IncomingInvoiceItem>>;

public class GetIncomingInvoiceItemsHandler : IRequestHandler<GetIncomingInvoiceItems, List<IncomingInvoiceItem>>
{
    private readonly IApplicationDbContext _db;
    public GetIncomingInvoiceItemsHandler(IApplicationDbContext db)
    {
        _db = db;
    }
    public Task<List<IncomingInvoiceItem>> Handle(GetIncomingInvoiceItems request, CancellationToken cancel)
    {
        // An unknown id yields an empty list, not an error.
        return _db.IncomingInvoiceItem.Where(c => c.IncomingInvoiceId == request.IncomingInvoiceId).ToListAsync(cancel);
    }
}
