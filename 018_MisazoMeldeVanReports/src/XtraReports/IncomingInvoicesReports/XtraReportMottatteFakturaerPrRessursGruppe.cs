using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.IncomingInvoicesReports;

/// <summary>
/// Received invoices per resource group. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XtraReportMottatteFakturaerPrRessursGruppe : XtraReport
{
    public XtraReportMottatteFakturaerPrRessursGruppe(IncomingInvoiceReport model)
    {
        DataSource = new List<IncomingInvoiceReport> { model };
    }
}
