/*
 * Collects everything an outgoing invoice report may print: the user, company and project, the
 * current invoice with its line items, lists of other and simple invoices, prognosis rows and
 * budget sum. Flags control the resume, date, number, a nullable chapter grouping level, the
 * previous period and simple additions.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class OutgoingInvoiceReport
    {
        public User User { get; set; }

        public Company Company { get; set; }

        public Project Project { get; set; }

        public OutgoingInvoice Invoice { get; set; }

        public List<OutgoingInvoice> Invoices { get; set; }

        public List<OutgoingInvoice> SimpleInvoices { get; set; }

        public List<OutgoingInvoiceItem> Items { get; set; }

        public List<Prognosis> Prognosis { get; set; }

        public decimal BudgetSum { get; set; }

        public bool WithResume { get; set; }

        public bool PrintDate { get; set; }

        public bool PrintNr { get; set; }

        public int? GroupByChapterLevel { get; set; }

        public bool ShowPreviousPeriod { get; set; }

        public bool ExcludeSimpleAdditions { get; set; }

        public bool WithSimpleAdditions { get; set; }
    }
}
