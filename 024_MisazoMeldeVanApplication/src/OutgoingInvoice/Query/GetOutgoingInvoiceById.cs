/*
 * Looks up one outgoing invoice by id through MediatR: the request record carries the id, and the
 * handler filters the injected database context's invoices for it.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.OutgoingInvoice.Query;

public record GetOutgoingInvoiceById(Guid OutgoingInvoiceId) : IRequest<Domain.Entities.OutgoingInvoice>;

/// <summary>
/// Gets database entity by id
/// </summary>
public class GetOutgoingInvoiceByIdHandler : IRequestHandler<GetOutgoingInvoiceById, Domain.Entities.OutgoingInvoice>
{
    private readonly IApplicationDbContext db;

    public GetOutgoingInvoiceByIdHandler(IApplicationDbContext db)
    {
        this.db = db;
    }

    public Task<Domain.Entities.OutgoingInvoice> Handle(GetOutgoingInvoiceById request, CancellationToken cancel)
    {
        // SingleAsync throws when no invoice or more than one has this id, so callers never
        // receive null.
        return db.OutgoingInvoice.Where(c => c.Id == request.OutgoingInvoiceId).SingleAsync(cancel);
    }
}
