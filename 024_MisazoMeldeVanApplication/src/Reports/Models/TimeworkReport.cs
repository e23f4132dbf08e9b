/*
 * Input for a time-work report. It combines company and project, several print and grouping flags,
 * optional From/To bounds and an optional container width with the Timework entries.
 */
using System;
using System.Collections.Generic;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class TimeworkReport
    {
        public Company Company { get; set; }
        public Project Project { get; set; }
        public bool PrintDate { get; set; }
        public bool PrintFeeCodeSummary { get; set; }
        public bool OnlyMachines { get; set; }
        public bool ByMonth { get; set; }
        public bool ByOwner { get; set; }
        public DateTime? From { get; set; }
        public DateTime? To { get; set; }
        public float? ContainerWidth { get; set; }
        public List<Timework> TimeWorks { get; set; }
    }
}
