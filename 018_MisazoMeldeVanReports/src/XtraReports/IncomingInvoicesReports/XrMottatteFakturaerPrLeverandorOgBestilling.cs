using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.IncomingInvoicesReports;

/// <summary>
/// Received invoices per supplier and order. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrMottatteFakturaerPrLeverandorOgBestilling : XtraReport
{
    public XrMottatteFakturaerPrLeverandorOgBestilling(IncomingInvoiceReport model)
    {
        DataSource = new List<IncomingInvoiceReport> { model };
    }
}
