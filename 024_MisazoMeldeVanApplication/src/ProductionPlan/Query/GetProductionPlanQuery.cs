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
}
