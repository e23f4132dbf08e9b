/*
 * Tracks how much of one budget post has been produced. Previous and current-period quantities are
 * priced at UnitPrice and compared with PostPrice.
 */
namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class InvoicingPlanProduced
    {
        public string PostNr { get; set; }

        public string Description { get; set; }

        public string Unit { get; set; }

        public decimal Quantity { get; set; }

        public decimal UnitPrice { get; set; }

        public decimal PostPrice { get; set; }

        public decimal PrevQuantity { get; set; }

        public decimal PeriodQuantity { get; set; }

        public decimal TotalQuantity => PrevQuantity + PeriodQuantity;

        public decimal PrevPrice => PrevQuantity * UnitPrice;

        public decimal PeriodPrice => PeriodQuantity * UnitPrice;

        public decimal TotalPrice => PrevPrice + PeriodPrice;

        /// <summary>
        /// PrevQuantity 2 plus PeriodQuantity 3 at UnitPrice 10 gives TotalPrice 50, which is 25
        /// percent of a PostPrice of 200. A zero PostPrice yields 0.
        /// </summary>
        public decimal ProducedPercent => PostPrice != 0 ? TotalPrice / PostPrice * 100 : 0;
    }
}
