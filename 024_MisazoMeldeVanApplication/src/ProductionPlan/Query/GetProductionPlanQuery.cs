using MediatR;
using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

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

        var plans = await query
            .Include(p => p.ProductionPlanItem).ThenInclude(p => p.Budget).ThenInclude(p => p.DescriptionText)
            .Include(p => p.ProductionPlanItem).ThenInclude(p => p.Budget).ThenInclude(p => p.Addition)
            .OrderBy(p => p.SequenceNr)
            .ToListAsync(cancel)
            .ConfigureAwait(false);

        // Measured quantity and calculated worker and machine hours per post, as the budget and
        // statistics handlers sum them.
        var budgetIds = plans.SelectMany(p => p.ProductionPlanItem).Select(p => p.BudgetId).Distinct().ToArray();
        var posts = await db.Budget.Where(p => budgetIds.Contains(p.Id)).Select(p => new
            {
                p.Id,
                ProducedQuantity = p.MeasurementItem.Sum(w => w.Quantity),
                WorkerHours = p.Calculation.Where(c => c.Resource.ResourceType == ResourceType.Worker).Sum(c => c.ResourceQuantity),
                MachineHours = p.Calculation.Where(c => c.Resource.ResourceType == ResourceType.Machine).Sum(c => c.ResourceQuantity)
            })
            .ToDictionaryAsync(p => p.Id, cancel)
            .ConfigureAwait(false);

        // Each item holds its task percent of its post; a task sums its items.
        foreach (var plan in plans)
        {
            foreach (var item in plan.ProductionPlanItem)
            {
                var post = posts[item.BudgetId];
                item.TaskQuantity = item.Budget.PrognosedQuantity * item.TaskPercent / 100;
                item.CompletedTaskQuantity = post.ProducedQuantity * item.TaskPercent / 100;
                item.WorkerHours = post.WorkerHours * item.TaskPercent / 100;
                item.MachineHours = post.MachineHours * item.TaskPercent / 100;
            }

            SumItems(plan);
        }

        return plans;
    }

    /// <summary>
    /// Sums a task's figures from its items, here and on the production plan screen after its items
    /// change. Corrected figures scale by the prognosed quantity (factor 1 for a post without
    /// quantity), and the completed cost is the measured share of the post cost.
    /// </summary>
    public static void SumItems(Domain.Entities.ProductionPlan plan)
    {
        decimal Sum(Func<Domain.Entities.Budget, decimal> value) =>
            plan.ProductionPlanItem.Sum(p => value(p.Budget) * p.TaskPercent / 100);
        plan.PostCost = Sum(b => b.PostCost);
        plan.PostPrice = Sum(b => b.PostPrice);
        plan.CorrectedPostCost = Sum(b => b.Quantity > 0 ? b.PostCost * b.PrognosedQuantity / b.Quantity : b.PostCost);
        plan.CorrectedPostPrice = Sum(b => b.Quantity > 0 ? b.PostPrice * b.PrognosedQuantity / b.Quantity : b.PostPrice);
        plan.CompletedCost = plan.ProductionPlanItem.Sum(p => p.Budget.Quantity > 0 ? p.Budget.PostCost * p.CompletedTaskQuantity / p.Budget.Quantity : 0);
        plan.CompletedPercent = plan.CorrectedPostCost > 0 ? plan.CompletedCost / plan.CorrectedPostCost * 100 : 0;
    }
}
