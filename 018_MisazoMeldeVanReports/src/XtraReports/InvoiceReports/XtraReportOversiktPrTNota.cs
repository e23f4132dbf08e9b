using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Overview per T-note. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XtraReportOversiktPrTNota : XtraReport
{
    public XtraReportOversiktPrTNota(OutgoingInvoiceReport model)
    {
        DataSource = new List<OutgoingInvoiceReport> { model };
    }
}
