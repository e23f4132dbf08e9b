/*
 * Answers whether the given subcontractor has any offer linked to at least one tender calculation;
 * an unknown id, or offers without such links, gives false.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Tender.Query;
public record HasSubcontractorCalculations(Guid SubcontractorId) : IRequest<bool>;

public class HasSubcontractorCalculationsHandler(IApplicationDbContext db) : IRequestHandler<HasSubcontractorCalculations, bool>
{
    public Task<bool> Handle(HasSubcontractorCalculations request, CancellationToken cancel)
        => db.Offer.AnyAsync(c => c.SubcontractorId == request.SubcontractorId && c.TenderCalculationRelation.Count != 0, cancel);
}
