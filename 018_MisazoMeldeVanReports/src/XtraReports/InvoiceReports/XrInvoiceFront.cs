using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Front page of an outgoing invoice. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrInvoiceFront : XtraReport
{
    public XrInvoiceFront(OutgoingInvoiceReport model)
    {
        DataSource = new List<OutgoingInvoiceReport> { model };
    }
}
