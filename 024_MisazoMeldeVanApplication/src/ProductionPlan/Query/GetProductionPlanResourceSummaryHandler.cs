/*
 * Computes per-resource totals for a production plan: planned task quantity, completed quantity,
 * their costs, and a corrected quantity based on prognosed budget progress. Completed quantities
 * come from the plan items already held in the request. Each item's budget calculation rows are
 * loaded from the database. Per-row figures are then derived in memory, grouped by resource and
 * summed.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.ProductionPlan.Query;

public class GetProductionPlanResourceSummaryHandler(IApplicationDbContext db) : IRequestHandler<GetProductionPlanResourceSummary, List<ResourceSummary>>
{
    public async Task<List<ResourceSummary>> Handle(GetProductionPlanResourceSummary request, CancellationToken cancel)
    {
        // Completed quantity keyed by plan item id, taken from the in-memory request plan rather
        // than the query; ToDictionary throws if an id repeats.
        var dic = request.Plan.ProductionPlanItem.ToDictionary(p => p.Id, p => p.CompletedTaskQuantity);
        
        // One row per budget calculation line of each plan item; a zero budget quantity gives
        // factors of 0 instead of a division by zero. Example: ResourceQuantity 20,
        // Budget.Quantity 10 gives QuantityFactor 2, and TaskPercent 50 gives TaskQuantity 10.
        var list = await db.ProductionPlanItem
            .Where(c => c.ProductionPlanId == request.Plan.Id)
            .SelectMany(c => c.Budget.Calculation, (_, e) => new
            {
                PlanItemId = _.Id,
                ResourceId = e.ResourceId,
                ResourceName = e.Resource.Name,
                ResourceUnit = e.Resource.UnitName,
                QuantityFactor = e.Budget.Quantity == 0 ? 0 : e.ResourceQuantity / e.Budget.Quantity, 
                PrognosedFactor= e.Budget.Quantity == 0 ? 0 :e.Budget.PrognosedQuantity / e.Budget.Quantity, // Відсоток виконання робіт
                TaskQuantity = _.TaskPercent * e.ResourceQuantity / 100, //кількість в межах завдання 
                ResourceCost = e.ResourceSelfCost}).ToListAsync(cancel).ConfigureAwait(false);

        // Completed quantity scales the item's completed task quantity by the factor (3 completed
        // × 2 = 6), or is 0 if the item is missing from the dictionary; amounts multiply
        // quantities by self cost, and grouping merges one resource across items.
        var tt = list.Select(p => new
            {
                p.PlanItemId,
                p.ResourceId,
                p.ResourceName,
                p.ResourceUnit,
                p.TaskQuantity,
                CompletedQuantity = dic.TryGetValue(p.PlanItemId, out var d) ? d * p.QuantityFactor : 0,
                TaskAmount = p.TaskQuantity * p.ResourceCost,
                CorrectedQuantity = p.TaskQuantity * p.PrognosedFactor,
                p.ResourceCost
            }).Select(p => new ResourceSummary
            {
                Id = p.ResourceId,
                ResourceName = p.ResourceName,
                ResourceUnit = p.ResourceUnit,
                TaskQuantity = p.TaskQuantity,
                CompletedQuantity = p.CompletedQuantity,
                TaskAmount = p.TaskAmount,
                CompletedAmount = p.CompletedQuantity * p.ResourceCost,
                CorrectedQuantity = p.CorrectedQuantity,
                CorrectedCost = p.CorrectedQuantity * p.ResourceCost
            })
            .GroupBy(g => new { g.Id, g.ResourceName, g.ResourceUnit })
            .Select(g => new ResourceSummary
        {
            Id = g.Key.Id,
            ResourceName = g.Key.ResourceName,
            ResourceUnit = g.Key.ResourceUnit,
            TaskQuantity = g.Sum(c => c.TaskQuantity),
            CompletedQuantity = g.Sum(c => c.CompletedQuantity),
            TaskAmount = g.Sum(c => c.TaskAmount),
            CompletedAmount = g.Sum(c => c.CompletedAmount),
            CorrectedQuantity = g.Sum(c => c.CorrectedQuantity),
            CorrectedCost = g.Sum(c => c.CorrectedCost),
        }).ToList();

        // Empty when the plan has no items or calculation rows.
        return tt;
    }
}
