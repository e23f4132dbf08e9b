using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.IncomingInvoicesReports;

/// <summary>
/// Received invoices of a project per order. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrMottatteFakturaerPrBestilling : XtraReport
{
    public XrMottatteFakturaerPrBestilling(IncomingInvoiceReport model)
    {
        DataSource = new List<IncomingInvoiceReport> { model };
        this.AddPlainLayout(Resources.ReceivedInvoicesPerOrder, "ProjectName", "Period");
        this.AddPlainList(nameof(model.Items), "TenderNrAndName", "CustomerName", "TenderOrderNr", "CalculatedCost", "Amount", "TotalPercent")
            .AddPlainList("Items.SubItems", "InvoiceNr", "InvoiceDate", "Amount");
        this.AddPlainList(nameof(model.NonProjectItems), "CustomerName", "InvoiceNr", "InvoiceDate", "Amount");
    }
}
