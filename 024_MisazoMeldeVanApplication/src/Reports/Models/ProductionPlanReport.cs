/*
 * Holds the inputs of a production plan report: company and project name, print flags, an A3 flag,
 * a DateTimeScale with optional start and end dates, the plan items, prognosis by period, the
 * plans and the resources planned per task.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class ProductionPlanReport
    {
        public Company Company { get; set; }

        public string ProjectName { get; set; }

        public bool PrintOnlyFirstRow { get; set; }

        public bool PrintDate { get; set; }

        public bool PrintChartDates { get; set; }

        public bool PrintCorrectionCost { get; set; }

        public bool PrintPercent { get; set; }

        public bool A3 { get; set; }

        public DateTimeScale DateTimeScale { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? EndDate { get; set; }

        public List<ProductionPlanItem> Items { get; set; }

        public List<ProductionPlanPrognosis> Prognosis { get; set; }
        
        public List<ProductionPlan> Plans { get; set; }
        
        public List<ProductionPlanResource> Resources { get; set; }
    }
}
