using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Overview per change notice. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XtraReportOversiktPrEndringsmelding : XtraReport
{
    public XtraReportOversiktPrEndringsmelding(OutgoingInvoiceReport model)
    {
        DataSource = new List<OutgoingInvoiceReport> { model };
    }
}
