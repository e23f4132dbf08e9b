/*
 * Holds the data for a measurement report: project, addition, company, flags for printing only
 * first rows and for printing objects, the measurement items, and in Items2 the status summaries.
 */
using System.Collections.Generic;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class MeasurementReport
    {
        public Project Project { get; set; }

        public Addition Addition { get; set; }

        public Company Company { get; set; }

        public bool PrintOnlyFirstRow { get; set; }

        public bool PrintObjects { get; set; }

        public List<MeasurementItem> Items { get; set; }

        public List<MeasurementItemSummary> Items2 { get; set; }
    }
}
