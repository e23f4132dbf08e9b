using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.IncomingInvoicesReports;

/// <summary>
/// Received invoices of a project per order. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrMottatteFakturaerPrBestilling : XtraReport
{
    public XrMottatteFakturaerPrBestilling(IncomingInvoiceReport model)
    {
        DataSource = new List<IncomingInvoiceReport> { model };
    }
}
