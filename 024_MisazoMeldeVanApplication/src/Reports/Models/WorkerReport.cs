/*
 * Report input: a company, a print-date flag and the list of workers.
 */
using System.Collections.Generic;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class WorkerReport
    {
        public Company Company { get; set; }
        public bool PrintDate { get; set; }
        public List<Worker> Workers { get; set; }
    }
}
