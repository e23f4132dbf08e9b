/*
 * Summarizes one measurement status. PriceDifference is positive when the calculated price exceeds
 * the budget post price: 1200 against 1000 gives 200.
 */
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class MeasurementItemSummary
    {
        public MeasurementStatus MeasurementStatus { get; set; }

        public decimal CalculatedPrice { get; set; }

        public decimal BudgetPostPrice { get; set; }

        public decimal PriceDifference => CalculatedPrice - BudgetPostPrice;
    }
}
