/*
 * One task row of a production plan chart, with its dates, completed percent and corrected cost.
 * CurrentStatus places a progress date inside the chart range.
 */
using System;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class ProductionPlan
    {
        public Guid Id { get; set; }

        public int SequenceNr { get; set; }

        public string TaskDescription { get; set; }

        public DateTime? StartDate { get; set; }

        public DateTime? DeadlineDate { get; set; }

        public DateTime ChartStart { get; set; }

        public DateTime ChartEnd { get; set; }

        public decimal CompletedPercent { get; set; }

        public decimal CorrectedPostCost { get; set; }

        public DateTime? CurrentStatus
        {
            get
            {
                if (StartDate != null && DeadlineDate != null)
                {
                    // Steps from StartDate by CompletedPercent of the task span, with the int cast
                    // dropping fractional percents: a 10-day span at 45.7 percent gives 4.5 days.
                    var currentStatus = StartDate.Value.AddDays((DeadlineDate.Value - StartDate.Value).TotalDays / 100 * (int)CompletedPercent);
                    // Clamps the result so it never falls before ChartStart or after ChartEnd.
                    return currentStatus < ChartEnd ? currentStatus > ChartStart ? currentStatus : ChartStart : ChartEnd;
                }

                // Without both a start and a deadline there is no status date.
                return null;
            }
        }
    }
}
