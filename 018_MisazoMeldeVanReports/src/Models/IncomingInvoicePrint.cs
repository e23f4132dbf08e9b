/*
 * Holds the input for printing incoming invoices: the invoice list, an optional project, the
 * date-type choices with the selected one, and two optional dates.
 */
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Reports.Models
{
    public class IncomingInvoicePrint
    {
        public List<IncomingInvoice> Invoices { get; init; }
        public Guid? ProjectId { get; init; }
        public List<Domain.Custom.ListItem> DateTypes {  get; init; }
        public Domain.Enums.InvoiceDateType DateType { get; init; }
        public DateTime? Date1 { get; init; }
        public DateTime? Date2 { get; init; }
    }
}
