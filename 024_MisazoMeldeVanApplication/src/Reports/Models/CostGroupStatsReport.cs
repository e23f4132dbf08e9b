/*
 * Bundles what one cost group statistics report prints: company, project, a StatisticShowMode
 * summary type, an hours-only flag and the list of cost group statistics.
 */
using System.Collections.Generic;

using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class CostGroupStatsReport
    {
        public Company Company { get; set; }

        public Project Project { get; set; }

        public StatisticShowMode SummaryType { get; set; }

        public bool OnlyHours { get; set; }

        public List<StatCostGroup> Stats { get; set; }
    }
}
