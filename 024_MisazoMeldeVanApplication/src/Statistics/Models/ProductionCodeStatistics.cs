/*
 * Holds per production code quantities, cost, price, margin and invoiced amount, and derives
 * markup and margin percentages from them when read.
 */
namespace Misazo.MeldeVan.Application.Statistics.Models;

public class ProductionCodeStatistics
{
    public Guid CalculationId { get; set; }
    public string? ProductionCode { get; set; }
    public string? ResourceName { get; set; }
    public decimal Quantity { get; set; }
    public decimal PostCost { get; set; }
    public decimal PostPrice { get; set; }
    public decimal ContributionMargin { get; set; }
    public decimal Invoiced { get; set; }
    /// <summary>
    /// A zero denominator yields 0 instead of a decimal division exception; for example a margin of
    /// 20 on a cost of 100 gives 20, and on a price of 120 gives about 16.67.
    /// </summary>
    public decimal MarkupPercent => PostCost != 0 ? ContributionMargin / PostCost * 100 : 0;
    public decimal ContributionMarginPercent => PostPrice != 0 ? ContributionMargin / PostPrice * 100 : 0;
    public bool IsAddition { get; set; }
    public bool IsTender { get; set; }
    public bool IsOptional { get; set; }
}
