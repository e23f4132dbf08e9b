/*
 * Links a production plan task to a budget post and addition. RemainedTaskQuantity is the
 * corrected quantity minus the completed one: 50 minus 30 gives 20. It turns negative once
 * completed exceeds corrected.
 */
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class ProductionPlanItem
    {
        public ProductionPlan Plan { get; set; }

        public Budget Budget { get; set; }

        public AdditionType AdditionType { get; set; }

        public string AdditionNumber { get; set; }

        public decimal CompletedTaskQuantity { get; set; }

        public decimal CorrectedTaskQuantity { get; set; }

        public decimal RemainedTaskQuantity => CorrectedTaskQuantity - CompletedTaskQuantity;
    }
}
