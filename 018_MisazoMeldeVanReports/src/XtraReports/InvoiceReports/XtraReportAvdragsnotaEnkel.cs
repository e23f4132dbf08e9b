using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Simple instalment note. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XtraReportAvdragsnotaEnkel : XtraReport
{
    public XtraReportAvdragsnotaEnkel(OutgoingInvoiceReport model)
    {
        DataSource = new List<OutgoingInvoiceReport> { model };
    }
}
