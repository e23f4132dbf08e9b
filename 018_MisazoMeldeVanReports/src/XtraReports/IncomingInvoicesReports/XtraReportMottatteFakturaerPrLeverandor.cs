using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.IncomingInvoicesReports;

/// <summary>
/// Received invoices per supplier. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XtraReportMottatteFakturaerPrLeverandor : XtraReport
{
    public XtraReportMottatteFakturaerPrLeverandor(IncomingInvoiceReport model)
    {
        DataSource = new List<IncomingInvoiceReport> { model };
        this.AddPlainLayout(Resources.ReceivedInvoicesPerVendor, "ProjectName", "Period");
        this.AddPlainList(nameof(model.Items), "CustomerName", "InvoiceNr", "InvoiceDate", "InvoiceArrived", "Amount");
    }
}
