using Misazo.MeldeVan.Application.ProductionPlan.Models;
using Misazo.MeldeVan.Application.ProductionPlan.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Xunit;

namespace Misazo.MeldeVan.Modules.Tests;

/// <summary>
/// The resources prognosis of the production plan (ResourcesPrognosisView): a post's resources are
/// spread over the days of the plan activity, by month or week, for the activity's share.
/// </summary>
public class ProductionPlanTests
{
    private static readonly Guid BudgetId = Guid.NewGuid();

    // Activity of 4 days over a month end (30 Jan - 2 Feb 2025) taking half of the post.
    private static List<Domain.Entities.ProductionPlan> Plans() =>
    [
        new()
        {
            TaskDescription = "Foundation",
            StartDate = new DateTime(2025, 1, 30),
            DeadlineDate = new DateTime(2025, 2, 2),
            ProductionPlanItem = [new ProductionPlanItem { BudgetId = BudgetId, TaskPercent = 50 }]
        }
    ];

    private static GetPlanCalculationsResult Calculations() => new(
    [
        new PlanCalculation
        {
            BudgetId = BudgetId, GroupName = "Crew", ResourceName = "Carpenter", Type = ResourceType.Worker,
            Quantity = 80, PrognosedQuantity = 40, Cost = 800, PrognosedCost = 400
        }
    ]);

    [Fact]
    public void ResourcePrognosis_SpreadsTheActivityShareOverItsDaysPerMonth()
    {
        var prognosis = Calculations().GetResourcePrognosis(Plans(), null, null, byMonth: true, null, ResourceType.All, showTotal: true, original: true);

        // 80 * 50 % = 40 over 4 days: 2 days (20) in January, 2 in February; the total row holds the whole share.
        Assert.Equal(
            new[] { (2025, 1, 20m, 200m), (2025, 2, 20m, 200m), (-1, -1, 40m, 400m) },
            prognosis.Select(p => (p.Year, p.Period, p.Quantity, p.Cost)));
        Assert.All(prognosis, p => Assert.Equal("Foundation", p.ActivityName));
    }

    [Theory]
    [InlineData(null, ResourceType.All, 1)]
    [InlineData("Crew", ResourceType.Worker, 1)]
    [InlineData("Machines", ResourceType.All, 0)]
    [InlineData(null, ResourceType.Vehicle, 0)]
    public void ResourcePrognosis_WindowPrognosedValuesAndFilters(string? group, ResourceType type, int rows)
    {
        // A window from 1 Feb keeps February only (2 of 4 days); prognosed values (40 / 400) are used.
        var prognosis = Calculations().GetResourcePrognosis(Plans(), new DateTime(2025, 2, 1), null, byMonth: true, group, type, showTotal: false, original: false);

        Assert.Equal(rows, prognosis.Count);
        Assert.All(prognosis, p => Assert.Equal((2025, 2, 10m, 100m), (p.Year, p.Period, p.Quantity, p.Cost)));
    }
}
