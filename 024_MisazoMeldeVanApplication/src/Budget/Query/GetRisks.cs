/*
 * A MediatR query whose handler loads every Risk row from the database into a list.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

/// <summary>
/// Get all defined budget risks.
/// </summary>
public record GetRisks : IRequest<List<Risk>>;

public class GetRisksHandler(IApplicationDbContext db) : IRequestHandler<GetRisks, List<Risk>>
{
    /// <summary>
    /// No filter or sort is applied, so rows come back in whatever order the database returns them.
    /// </summary>
    public Task<List<Risk>> Handle(GetRisks request, CancellationToken cancel) => db.Risk.ToListAsync(cancel);
}
