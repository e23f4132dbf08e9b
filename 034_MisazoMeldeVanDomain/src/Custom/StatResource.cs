/*
 * Report row for one group, customer or tender that sums cost and income over its ResourceSummary
 * entries and combines them with the separately set RealCost into prognosis and margin figures.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace Misazo.MeldeVan.Domain.Custom
{
    public class StatResource
    {
        public Guid? CustomerId { get; set; }
        public Guid? ResourceGroupId { get; set; }
        public Guid? TenderId { get; set; }
        public Enums.StatisticShowMode ShowMode { get; set; }

        public decimal RealCost { get; set; }
        /// <summary>
        /// Starts empty, so every sum below is 0 until summaries are added.
        /// </summary>
        public List<ResourceSummary> CalculatedCosts { get; set; } = new List<ResourceSummary>();
        public string Tender { get; set; }
        public string Name { get; set; }
        public decimal OfferedCost { get; set; }
        public decimal Income => CalculatedCosts.Sum(p => p.Income);
        public decimal OriginalCost => CalculatedCosts.Sum(p => p.OriginalCost);
        public decimal OriginalPrice => CalculatedCosts.Sum(p => p.OriginalPrice);
        public decimal CorrectedCost => CalculatedCosts.Sum(p => p.RevideredCost);
        public decimal CompletedCost => CalculatedCosts.Sum(p => p.CompletedCost);
        public decimal RemainedCost => CalculatedCosts.Sum(p => p.RemainedCost);
        public decimal Prognosis => RemainedCost + RealCost;
        /// <summary>
        /// Example: Income 200 and Prognosis 150 give 25. Any nonzero income, negative included, is
        /// used as the divisor, and zero income gives 0.
        /// </summary>
        public decimal ContributionMarginPrognosis => Income != 0 ? (1- (Prognosis / Income)) * 100.0m : 0;
        /// <summary>
        /// Subtracts actual cost from the remaining estimate, unlike Prognosis, which adds the two.
        /// </summary>
        public decimal RemainingCost => RemainedCost - RealCost;
        public decimal PrognosisMargin => Income - Prognosis;
        public decimal NotDelivered => CorrectedCost - RealCost;
    }

}
