using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.IncomingInvoicesReports;

/// <summary>
/// Received invoices per supplier and order. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrMottatteFakturaerPrLeverandorOgBestilling : XtraReport
{
    public XrMottatteFakturaerPrLeverandorOgBestilling(IncomingInvoiceReport model)
    {
        DataSource = new List<IncomingInvoiceReport> { model };
        this.AddPlainLayout(Resources.ReceivedInvoicesPerVendorAndOrder, "ProjectName", "Period");
        this.AddPlainList(nameof(model.Items), "CustomerName", "OrderNr", "InvoiceNr", "InvoiceDate", "Amount");
    }
}
