using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Tender.Query;
/// <summary>
/// Takes a tender id and answers with a bool.
/// </summary>
public record HasModifiedTenderCalculations(Guid TenderId) : IRequest<bool>;

public class HasModifiedTenderCalculationsHandler(IApplicationDbContext db) : IRequestHandler<HasModifiedTenderCalculations, bool>
{
    /// <summary>
    /// True when a calculation the tender put into the budget was changed after it was linked to
    /// the tender.
    /// </summary>
    public Task<bool> Handle(HasModifiedTenderCalculations request, CancellationToken cancel)
        => db.TenderCalculationRelation.AnyAsync(p => p.TenderId == request.TenderId && p.Calculation.Modified > p.Created, cancel);
}
