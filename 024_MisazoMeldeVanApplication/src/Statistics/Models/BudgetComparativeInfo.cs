/*
 * Carries one project's budget line counts, cost and price totals, and markup and margin
 * differences as settable values with no logic of its own, so each figure is exactly what the code
 * filling it assigns.
 */
namespace Misazo.MeldeVan.Application.Statistics.Models;

public class BudgetComparativeInfo
{
    public string? ProjectName { get; set; }
    public string? Status { get; set; }
    public DateTime? Created { get; set; }
    public decimal BudgetTotalCount { get; set; }
    public decimal BudgetCalculatedCount { get; set; }
    public decimal BudgetNotCalculatedCount { get; set; }
    public decimal BudgetInvalidCount { get; set; }
    public decimal TotalCost { get; set; }
    public decimal TotalPrice { get; set; }
    public decimal ContributionMargin { get; set; }
    public decimal MarkupPercent { get; set; }
    public decimal AverageMarkupPercent { get; set; }
    public decimal MarkupPercentDiff { get; set; }
    public decimal IncometDiff { get; set; }
}
