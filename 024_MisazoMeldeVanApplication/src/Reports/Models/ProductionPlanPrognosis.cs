/*
 * One period of a production prognosis; TotalPrice sums the contract and addition prices.
 */
namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class ProductionPlanPrognosis
    {
        public string Period { get; set; }

        public decimal ContractPrice { get; set; }

        public decimal AdditionPrice { get; set; }

        public decimal TotalPrice => ContractPrice + AdditionPrice;
    }
}
