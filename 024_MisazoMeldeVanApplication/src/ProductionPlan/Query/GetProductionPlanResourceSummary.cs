/*
 * Declares a MediatR request carrying a production plan and expecting a list of resource
 * summaries.
 */
using MediatR;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.ProductionPlan.Query
{
    public record GetProductionPlanResourceSummary(Misazo.MeldeVan.Domain.Entities.ProductionPlan Plan) : IRequest<List<ResourceSummary>>;
}
