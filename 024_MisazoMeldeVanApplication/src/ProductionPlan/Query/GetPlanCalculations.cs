/*
 * Spreads each budget calculation's quantity and cost over the days of the production plans that
 * use its budget, giving one prognosis row per resource, activity and week or month.
 * GetPlanCalculationsResult holds the calculations and lists their group names.
 * GetResourcePrognosis counts a plan's days in each period, filters calculations by group and
 * type, then pairs them with plan items by BudgetId. GetPlanCalculations is the MediatR request,
 * carrying budget ids, that yields this result.
 */
using System.Globalization;
using MediatR;
using Misazo.MeldeVan.Application.ProductionPlan.Models;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.ProductionPlan.Query;

public class GetPlanCalculationsResult
{
    private readonly List<PlanCalculation> calculations;

    public GetPlanCalculationsResult(List<PlanCalculation> planCalculations)
    {
        calculations = planCalculations;
    }

    public string[] GetGroups()
    {
        return calculations.Select(p => p.GroupName).Distinct().Order().ToArray();
    }

    public List<ResourcePrognosis> GetResourcePrognosis(
        List<Domain.Entities.ProductionPlan> productionPlans,
        DateTime? dateStart,
        DateTime? dateEnd,
        bool byMonth,
        string group,
        ResourceType type,
        bool showTotal,
        bool original)
    {
        CultureInfo cc = CultureInfo.CurrentCulture;
        List<ResourcePrognosis> prognosis = [];

        // Each plan item becomes a tuple holding its plan's full day count and a shared map from
        // (year, period) to the number of days the plan spends in that period.
        List<(Guid BudgetId, decimal TaskPercent, string TaskDescription, decimal Days, Dictionary<(int Year, int Period), int>)> planItems = productionPlans.SelectMany(p =>
        {
            DateTime ppStart = p.StartDate ?? p.DeadlineDate ?? DateTime.MinValue;
            DateTime ppDeadline = p.DeadlineDate ?? DateTime.MinValue;
            // Both end dates count, so a plan from 1 to 10 March has 10 days; with neither date
            // set, both ends are DateTime.MinValue and days is 1.
            decimal days = (decimal)(ppDeadline - ppStart).TotalDays + 1;
            // A comparison against a null window date is false, so without a window the plan's own
            // dates are used.
            DateTime periodStart = dateStart > p.StartDate ? dateStart.Value : ppStart;
            DateTime periodEnd = dateEnd < p.DeadlineDate ? dateEnd.Value : ppDeadline;

            Dictionary<(int Year, int Period), int> dic = [];
            for (DateTime date = periodStart; date <= periodEnd; date = date.AddDays(1))
            {
                int week = cc.Calendar.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
                (int Year, int Period) key = byMonth ? (date.Year, date.Month) :
                    (date.Month == 1 && week >= 52 ? date.Year - 1 : date.Year, week);
                if (!dic.TryAdd(key, 1))
                {
                    dic[key]++;
                }
            }

            return p.ProductionPlanItem.Select(w => (w.BudgetId, w.TaskPercent, p.TaskDescription, days, dic));
        }).ToList();

        IEnumerable<PlanCalculation> filteredCalculations = calculations.AsEnumerable();
        if (!string.IsNullOrEmpty(group))
        {
            filteredCalculations = filteredCalculations.Where(p => p.GroupName == group);
        }
        if (type != ResourceType.All)
        {
            filteredCalculations = filteredCalculations.Where(p => p.Type == type);
        }

        foreach (var c in filteredCalculations.ToList())
        {
            foreach ((Guid BudgetId, decimal TaskPercent, string TaskDescription, decimal Days, Dictionary<(int Year, int Period), int> Intervals) in
                planItems.Where(p => p.BudgetId == c.BudgetId))
            {
                foreach (var i in Intervals)
                {
                    // A period's share is amount / Days * TaskPercent / 100 * days in period; a
                    // cost of 1000 over 10 days at 50% with 4 days in the period gives 200.
                    prognosis.Add(new ResourcePrognosis
                    {
                        ResourceGroupName = c.GroupName,
                        ResourceName = c.ResourceName, 
                        ActivityName = TaskDescription, 
                        Year = i.Key.Item1, 
                        Period = i.Key.Item2,
                        Quantity = Days > 0 ? (original ? c.Quantity : c.PrognosedQuantity) / Days * TaskPercent / 100 * i.Value : 0,
                        Cost = Days > 0 ? (original ? c.Cost : c.PrognosedCost) / Days * TaskPercent / 100 * i.Value : 0,
                    });
                }
                // The total row uses -1 for Year and Period and is not cut by the date window.
                if (showTotal)
                {
                    prognosis.Add(new ResourcePrognosis
                    {
                        ResourceGroupName = c.GroupName,
                        ResourceName = c.ResourceName,
                        ActivityName = TaskDescription,
                        Year = -1,
                        Period = -1,
                        Quantity = (original ? c.Quantity : c.PrognosedQuantity) * TaskPercent / 100,
                        Cost = (original ? c.Cost : c.PrognosedCost) * TaskPercent / 100
                    });
                }
            }
        }

        return prognosis;
    }
}

public record GetPlanCalculations(Guid[] BudgetIds) : IRequest<GetPlanCalculationsResult>;
