using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Overview of the invoices. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XtraReportFakturaoversikt : XtraReport
{
    public XtraReportFakturaoversikt(OutgoingInvoiceReport model)
    {
        DataSource = new List<OutgoingInvoiceReport> { model };
        this.AddPlainLayout(Resources.InvoiceOverview, "Project.Name");
        string[] invoice = ["SequenceNr", "InvoiceNr", "InvoiceDate", "PeriodAmount", "VatAmount", "AmountTaxIncluded"];
        this.AddPlainList(nameof(model.Invoices), invoice);
        this.AddPlainList(nameof(model.SimpleInvoices), invoice);
    }
}
