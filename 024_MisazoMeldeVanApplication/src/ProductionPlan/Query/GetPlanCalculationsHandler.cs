/*
 * Loads cost calculation rows for a set of budgets and turns them into plan calculation models for
 * a MediatR query. One database query filters and projects the rows, scaling quantity and cost by
 * the budget's forecast percentage. The rows are then relabelled in memory and returned wrapped in
 * the result.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.ProductionPlan.Models;

namespace Misazo.MeldeVan.Application.ProductionPlan.Query
{
    using Misazo.MeldeVan.Domain.Entities;
    public class GetPlanCalculationsHandler : IRequestHandler<GetPlanCalculations, GetPlanCalculationsResult>
    {
        private IApplicationDbContext db;
        public GetPlanCalculationsHandler(IApplicationDbContext db)
        {
            this.db = db;
        }
        public async Task<GetPlanCalculationsResult> Handle(GetPlanCalculations request, CancellationToken cancel)
        {
            List<PlanCalculation> calculations = new();
            // With no budget ids the database is not queried, and an empty list is returned.
            if (request.BudgetIds.Length > 0)
            {
                var queryCalculations = await db.Calculation
                .Where(p => request.BudgetIds.Contains(p.BudgetId) && p.ResourceId != Resource.UntaxedResourceId)
                    .Select(p => new
                    {
                        p.BudgetId,
                        p.ResourceQuantity,
                        PrognosedQuantity = p.ResourceQuantity * p.Budget.PrognosedPercent / 100,
                        p.PostCost,
                        PrognosedCost = p.PostCost * p.Budget.PrognosedPercent / 100,
                        p.ResourceId,
                        p.ResourceName,
                        GroupId = p.Resource.ResourceGroupId,
                        GroupName = p.Resource.ResourceGroup.Name,
                        ResourceType = p.Resource.ResourceType,
                        p.UnitName,
                    })
                .ToListAsync(cancellationToken: cancel).ConfigureAwait(false);

                // Labels are built here, in memory after ToListAsync, rather than in the database
                // query.
                calculations.AddRange(queryCalculations
                .Select(p => new PlanCalculation
                {
                    BudgetId = p.BudgetId,
                    Quantity = p.ResourceQuantity,
                    PrognosedQuantity = p.PrognosedQuantity,
                    PrognosedCost = p.PrognosedCost,
                    Cost = p.PostCost,
                    ResourceName = (p.ResourceId == Resource.TaxedResourceId ? "[" + new Resource { Id = Resource.TaxedResourceId }.NativeName + "]" : p.ResourceName) + (!string.IsNullOrEmpty(p.UnitName) ? " (" + p.UnitName + ")" : string.Empty),
                    GroupName = p.GroupId == ResourceGroup.DirectCostResourceGroupId ? "[" + (new ResourceGroup { Id = ResourceGroup.DirectCostResourceGroupId }.NativeName) + "]" : new ResourceGroup { Id = p.GroupId, Name = p.GroupName }.NativeName,
                    Type = p.ResourceType,
                }));
            }
            return new(calculations);
        }
    }
}
