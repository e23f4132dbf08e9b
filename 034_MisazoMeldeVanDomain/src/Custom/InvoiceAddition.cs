/*
 * One invoice line for an addition: the amounts for this period and earlier periods, and how much
 * of the addition's price they cover.
 */
namespace Misazo.MeldeVan.Domain.Custom;

public class InvoiceAddition
{
    public Guid AdditionId { get; set; }
    public string Name { get; set; }
    public decimal? PeriodAmount { get; set; }
    public decimal? PreviousAmount { get; set; }
    /// <summary>
    /// Null if either amount is null.
    /// </summary>
    public decimal? TotalAmount => PeriodAmount + PreviousAmount;
    public decimal? AdditionPrice { get; set; }
    /// <summary>
    /// Example: 20 + 30 against a price of 200 gives 50 / 200 * 100 = 25. A zero or null price
    /// gives null.
    /// </summary>
    public decimal? InvoicedPercent => AdditionPrice == 0M ? null : TotalAmount / AdditionPrice * 100;
}
