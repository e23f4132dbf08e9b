/*
 * Holds the data for a report's accompanying letter: company, project and customer details, two
 * letter texts, budget totals and rows, and display switches for tax, notes and logo.
 */
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class AccompanyLetter
    {
        /// <summary>
        /// Company starts as an empty instance, so reading its members is safe before it is
        /// assigned; the other reference properties stay null until set.
        /// </summary>
        public Company Company { get; set; } = new Company();
        public Project Project { get; set; }
        public Customer Customer { get; set; }
        public string Letter1 { get; set; }
        public string Letter2 { get; set; }
        public string Email { get; set; }
        public string CustomerContactPersonName { get; set; }

        public decimal BudgetPostPrice { get; set; }
        public decimal BudgetVatAmount { get; set; }
        public List<Budget> Budgets { get; set; }
        public int ShowTaxAs { get; set; }
        public int ShowNotesAs { get; set; }

        public string Note { get; set; }
        public bool ShowNote { get; set; }
        public bool ShowLogo { get; set; }
    }
}
