/*
 * Loads every calculation group, ordered by name, in answer to a parameterless MediatR request.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Query;

/// <summary>
/// Takes no parameters because the query never filters.
/// </summary>
public record GetCalculationGroups : IRequest<List<CalculationGroup>>;

public class GetCalculationGroupsHandler(IApplicationDbContext db) : IRequestHandler<GetCalculationGroups, List<CalculationGroup>>
{
    public Task<List<CalculationGroup>> Handle(GetCalculationGroups request, CancellationToken cancel)
    {
        return db.CalculationGroup.OrderBy(c => c.Name).ToListAsync(cancel);
    }
}
