/*
 * Holds the header text, footer text and report date of a small project report.
 */
using System;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class SmallProject
    {
        public string HeaderText { get; set; }

        public string FooterText { get; set; }

        public DateTime ReportDate { get; set; }
    }
}
