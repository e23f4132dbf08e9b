/*
 * Holds one resource's figures for a budget post, as costs, quantities and amounts set by its
 * filler, and derives revised and remaining totals and a display string from them.
 */
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Domain.Custom
{
    public class ResourceSummary
    {
        public Guid Id { get; set; }

        public string Name { get; set; }

        public string Unit { get; set; }

        public Guid ResourceGroupId { get; set; }

        public Guid? CustomerId { get; set; }

        public decimal OriginalCost { get; set; }

        public decimal OriginalPrice { get; set; }

        public decimal AdditionsCost { get; set; }

        public decimal CompletedCost { get; set; }

        public decimal Income { get; set; }

        public decimal CorrectionsCost { get; set; }

        /// <summary>
        /// Revised cost is original plus additions plus corrections, e.g. 100 + 20 + (−5) = 115.
        /// </summary>
        public decimal RevideredCost => OriginalCost + AdditionsCost + CorrectionsCost;

        /// <summary>
        /// Cost still to come after completed cost: 115 − 40 gives 75.
        /// </summary>
        public decimal RemainedCost => RevideredCost - CompletedCost;

        /// <summary>
        /// Corrected quantity with two decimals in the current culture's number format, then a
        /// space and the unit, e.g. "1,234.50 m".
        /// </summary>
        public string CorrectedQuantityAndUnit => $"{CorrectedQuantity:n2} " + Unit;

        public Guid BudgetId { get; set; }

        public string PostNr { get; set; }

        public string Description { get; set; }

        public decimal CorrectedQuantity { get; set; }

        public decimal CalculatedQuantity { get; set; }

        public decimal CorrectedCost { get; set; }

        public ResourceType ResourceType { get; set; }

        public bool IsAddition { get; set; }

        public Guid? TenderId { get; set; }

        public decimal TaskQuantity { get; set; }

        public decimal TaskAmount { get; set; }

        public decimal CompletedQuantity { get; set; }

        public decimal CompletedAmount { get; set; }

        /// <summary>
        /// Remaining amount works from CorrectedCost, not RevideredCost, less CompletedAmount: 500
        /// − 120 gives 380.
        /// </summary>
        public decimal RemainedAmount => CorrectedCost - CompletedAmount;

        public string ResourceName { get; set; }

        public string ResourceUnit { get; set; }

        public string ResourceGroupName { get; set; }

    }
}
