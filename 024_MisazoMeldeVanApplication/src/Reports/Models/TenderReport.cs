/*
 * Data holder for a tender report. It carries project, company, customer and tender objects, item
 * and offer lists, an order number, a contact name and a print-version flag, and has no logic.
 */
using System.Collections.Generic;

namespace Misazo.MeldeVan.Application.Reports.Models
{
    public class TenderReport
    {
        public bool PrintVersion { get; set; }
        public Project Project { get; set; }
        public Company Company { get; set; }
        public string SubcontractorOrderNr { get; set; }
        public string CustomerPersonName { get; set; }
        public Customer Customer { get; set;  }
        public Tender Tender { get; set; }
        public List<TenderItem> Items { get; set; }
        public List<Offer> Offers { get; set; }
    }
}
