/*
 * Bundles company, a print-date flag and subtitle with resource rows, which start as an empty
 * list, and StatResource entries, which stay null until assigned.
 */
using System.Collections.Generic;

using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class ResourceStatsReport
    {
        public Company Company { get; set; }

        public bool PrintDate { get; set; }

        public string SubTitle { get; set; }

        public List<ResourceStat> Resources { get; set; } = new List<ResourceStat>();

        public List<StatResource> StatResources { get; set; }
    }
}
