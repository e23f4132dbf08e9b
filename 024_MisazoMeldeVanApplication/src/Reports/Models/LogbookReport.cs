/*
 * Groups the company, project and log entries printed in one logbook report.
 */
using System.Collections.Generic;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class LogbookReport
    {
        public Company Company { get; set; }

        public Project Project { get; set; }

        public List<Logbook> Logs { get; set; }
    }
}
