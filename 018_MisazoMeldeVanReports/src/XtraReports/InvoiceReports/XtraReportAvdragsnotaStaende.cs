using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Instalment note, portrait. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XtraReportAvdragsnotaStaende : XtraReport
{
    public XtraReportAvdragsnotaStaende(OutgoingInvoiceReport model)
    {
        DataSource = new List<OutgoingInvoiceReport> { model };
    }
}
