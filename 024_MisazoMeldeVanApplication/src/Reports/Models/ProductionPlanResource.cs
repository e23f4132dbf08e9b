/*
 * One resource need of a plan task, keyed by PlanId, with the task's dates and the resource name,
 * unit and quantity.
 */
using System;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class ProductionPlanResource
    {
        public Guid PlanId { get; set; }

        public string TaskDescription { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? DeadlineDate { get; set; }

        public string ResourceName { get; set; }

        public string ResourceUnit { get; set; }

        public decimal TaskQuantity { get; set; }
    }
}
