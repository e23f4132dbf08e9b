/*
 * Carries the inputs for a budget report: project, company, budget rows and calculations, a
 * layout, text fields and print switches. The two sort arrays hold key and flag pairs, one for the
 * budget rows and one for the calculations. Nothing here computes values.
 */
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class BudgetReport
    {
        public Project Project { get; set; }
        public Company Company { get; set; }
        public List<Budget> Budgets { get; set; }

        public ReportLayout Layout { get; set; }

        public int Description { get; set; }
        public string SubTitle { get; set; }
        public string ReportText { get; set; }
        public bool OnlyOptional { get; set; }
        public bool PrintDate { get; set; }
        public bool ChapterSummary { get; set; }
        public bool Special { get; set; }
        public bool Landscape { get; set; }

        public SmallProject SmallProject { get; set; }
        public bool GroupByLevel { get; set; }

        public List<Calculation> Calculations { get; set; }

        public KeyValuePair<string, bool>[] SortInfo { get; set; }

        public KeyValuePair<string, bool>[] CalculationSortInfo { get; set; }
    }
}
