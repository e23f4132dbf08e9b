using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.IncomingInvoicesReports;

/// <summary>
/// Received invoices per location code. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XtraReportMottatteFakturaerPrStedkode : XtraReport
{
    public XtraReportMottatteFakturaerPrStedkode(IncomingInvoiceReport model)
    {
        DataSource = new List<IncomingInvoiceReport> { model };
    }
}
