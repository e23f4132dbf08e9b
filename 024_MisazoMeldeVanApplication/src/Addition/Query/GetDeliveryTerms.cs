/*
 * Returns all delivery terms as a list, with no filter, when a GetDeliveryTerms request is
 * dispatched.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Addition.Query;

public record GetDeliveryTerms()
    : IRequest<List<DeliveryTerm>>;

public class GetDeliveryTermsHandler(IApplicationDbContext db)
    : IRequestHandler<GetDeliveryTerms, List<DeliveryTerm>>
{
    public Task<List<DeliveryTerm>> Handle(GetDeliveryTerms request, CancellationToken cancel)
    {
        // With no OrderBy, row order is whatever the database returns.
        return db.DeliveryTerm
           .ToListAsync(cancel);
    }
}
