/*
 * Builds the budget list for one plan of a project. Plan item percents are summed per budget in
 * the database, split into the requested plan and all other plans of the project together. The
 * project's budgets, filtered by Budget.IsNotOptAltExpExpr, are then merged with those sums in
 * memory. Budgets are kept only if this plan uses them or other plans leave some share free.
 */
namespace Misazo.MeldeVan.Application.ProductionPlan.Query;

using Misazo.MeldeVan.Domain.Entities;

public class GetBudgetsHandler(Abstractions.Data.IApplicationDbContext db)
    : IRequestHandler<GetBudgets, List<Budget>> {

    public async Task<List<Budget>> Handle(
        GetBudgets request, CancellationToken cancel
    ) {
        // Because IsCurrent is part of the key, each budget gets at most two rows: its share in
        // the requested plan, and the summed share of every other plan.
        var tasks = await db.ProductionPlanItem
            .Where(p => p.ProductionPlan.ProjectId == request.ProjectId)
            .GroupBy(
                p => new { p.BudgetId, IsCurrent = p.ProductionPlanId == request.PlanId },
                p => p.TaskPercent
            )
            .Select(w => new {
                w.Key.BudgetId,
                TaskPercent = w.Sum(),
                w.Key.IsCurrent
            }).ToListAsync(cancel).ConfigureAwait(false);

        var range = await db.Budget
            .Where(Budget.IsNotOptAltExpExpr)
            .Where(b => b.ProjectId == request.ProjectId)
            .Select(p => new {
                p,
                p.Addition,
                Plain = p.DescriptionText.Plain,
                p.CostGroup
            })
            .ToListAsync(cancel).ConfigureAwait(false);

        return range.Select(p => {
            // Copies the separately projected values back onto the loaded budget; the description
            // is rebuilt with only its plain text.
            p.p.Addition = p.Addition;
            p.p.CostGroup = p.CostGroup;
            p.p.DescriptionText = new Text { Plain = p.Plain };

            var tasksWhere = tasks.Where(w => w.BudgetId == p.p.Id);
            var current = tasksWhere.FirstOrDefault(w => w.IsCurrent);
            // The single non-current row already sums all other plans; a budget no other plan uses
            // gets 0.
            p.p.OtherTaskPercent = tasksWhere.FirstOrDefault(
                w => !w.IsCurrent
            )?.TaskPercent ?? 0M;
            // The post's share in all plans, this one included.
            p.p.TotalTaskPercent = tasksWhere.Sum(w => w.TaskPercent);

            if (current != null) {
                p.p.Selected = true;
                p.p.NewTaskPercent = current.TaskPercent;
            }
            else {
                // A budget not yet in this plan is offered the remaining share: if other plans
                // hold 60, it proposes 40.
                p.p.NewTaskPercent = 100.0M - p.p.OtherTaskPercent;
            }
            // The filter that follows drops budgets not in this plan once other plans fill 100 or
            // more.
            return p.p;
        }).ToArray().Where(
            p => p.Selected || p.OtherTaskPercent < 100M
        ).ToList();
    }
}
