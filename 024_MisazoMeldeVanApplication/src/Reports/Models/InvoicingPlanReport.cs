/*
 * Collects what an invoicing plan report prints: company, project, the current invoice, plan rows,
 * produced quantities, the period date, budget sum, a difference figure and a HideDeposit flag.
 */
using System;
using System.Collections.Generic;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class InvoicingPlanReport
    {
        public Company Company { get; set; }

        public Project Project { get; set; }

        public OutgoingInvoice Invoice { get; set; }

        public List<InvoicingPlan> Plans { get; set; }

        /// <summary>
        /// Starts as an empty list, while Plans stays null until assigned.
        /// </summary>
        public List<InvoicingPlanProduced> ProducedPlan { get; set; } = new();

        public DateTime Period { get; set; }

        public decimal BudgetSum { get; set; }

        public decimal Difference { get; set; }

        public bool HideDeposit { get; set; }
    }
}
