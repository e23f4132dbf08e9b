using MediatR;
using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.ProductionPlan.Query;

/// <summary>
/// Get list of production plans with or without plan items
/// </summary>
/// <param name="ProjectId">Project identifier</param>
/// <param name="ProductionPlanId">Production plan identifier, if null, all are taken</param>
public record GetProductionPlans(Guid ProjectId, Guid? ProductionPlanId = null) : IRequest<List<Domain.Entities.ProductionPlan>>;

/// <summary>
/// Handles request for <see cref="GetProductionPlans"/> 
/// </summary>
public partial class GetProductionPlansHandler(IApplicationDbContext db)
    : IRequestHandler<GetProductionPlans, List<Domain.Entities.ProductionPlan>>
{
    public async Task<List<Domain.Entities.ProductionPlan>> Handle(GetProductionPlans request, CancellationToken cancel)
    {
        var query = db.ProductionPlan.Where(p => p.ProjectId == request.ProjectId);
        if (request.ProductionPlanId is { } productionPlanId)
            query = query.Where(p => p.Id == productionPlanId);

        return await query
            .Include(p => p.ProductionPlanItem)
            .OrderBy(p => p.SequenceNr)
            .ToListAsync(cancel)
            .ConfigureAwait(false);
    }
}
