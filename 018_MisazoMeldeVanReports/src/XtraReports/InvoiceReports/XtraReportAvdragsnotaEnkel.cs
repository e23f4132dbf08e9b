using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Simple instalment note. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XtraReportAvdragsnotaEnkel : XtraReport
{
    public XtraReportAvdragsnotaEnkel(OutgoingInvoiceReport model)
    {
        DataSource = new List<OutgoingInvoiceReport> { model };
        this.AddPlainLayout(Resources.RepaymentNoteSimple).AddSubreport(new XrInvoiceFront(model));
        this.AddPlainList(nameof(model.Items), "PostNr", "BudgetDescription", "PeriodPostPrice", "TotalPostPrice");
    }
}
