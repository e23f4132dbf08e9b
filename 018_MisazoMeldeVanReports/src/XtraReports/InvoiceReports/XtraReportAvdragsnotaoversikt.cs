using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Overview of the instalment notes. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XtraReportAvdragsnotaoversikt : XtraReport
{
    public XtraReportAvdragsnotaoversikt(OutgoingInvoiceReport model)
    {
        DataSource = new List<OutgoingInvoiceReport> { model };
    }
}
