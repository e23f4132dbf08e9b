using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Front page of an outgoing invoice. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrInvoiceFront : XtraReport
{
    public XrInvoiceFront(OutgoingInvoiceReport model)
    {
        DataSource = new List<OutgoingInvoiceReport> { model };
        this.AddPlainLayout(null, "Company.Logo:ImageSource", "Company.Name", "Project.Name", "Project.CustomerName", "Invoice.InvoiceAddress",
            "Invoice.InvoiceNr", "Invoice.InvoiceDate", "Invoice.PeriodAmount", "Invoice.VatAmount", "Invoice.AmountTaxIncluded");
    }
}
