using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.IncomingInvoicesReports;

/// <summary>
/// Received invoices per location code. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XtraReportMottatteFakturaerPrStedkode : XtraReport
{
    public XtraReportMottatteFakturaerPrStedkode(IncomingInvoiceReport model)
    {
        DataSource = new List<IncomingInvoiceReport> { model };
        this.AddPlainLayout(Resources.ReceivedInvoicesPerLocCode, "ProjectName", "Period");
        this.AddPlainList(nameof(model.Items), "CostGroupCodeAndDescription", "CustomerName", "InvoiceNr", "InvoiceDate", "Amount");
    }
}
