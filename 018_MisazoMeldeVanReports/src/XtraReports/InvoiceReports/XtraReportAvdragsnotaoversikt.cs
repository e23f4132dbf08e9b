using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Overview of the instalment notes. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XtraReportAvdragsnotaoversikt : XtraReport
{
    public XtraReportAvdragsnotaoversikt(OutgoingInvoiceReport model)
    {
        DataSource = new List<OutgoingInvoiceReport> { model };
        this.AddPlainLayout(Resources.RepaymentNoteOverview, "Project.Name");
        this.AddPlainList(nameof(model.Invoices), "SequenceNr", "InvoiceNr", "InvoiceDate", "PeriodAmount", "DepositPeriodAmount", "AfterDepositAmount");
    }
}
