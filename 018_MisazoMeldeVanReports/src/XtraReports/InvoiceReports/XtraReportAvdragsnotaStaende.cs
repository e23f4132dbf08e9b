using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Instalment note, portrait. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XtraReportAvdragsnotaStaende : XtraReport
{
    public XtraReportAvdragsnotaStaende(OutgoingInvoiceReport model)
    {
        DataSource = new List<OutgoingInvoiceReport> { model };
        this.AddPlainLayout(Resources.RepaymentNotePortrait).AddSubreport(new XrInvoiceFront(model));
        this.AddPlainList(nameof(model.Items), "PostNr", "BudgetDescription", "UnitName", "PeriodQuantity", "OriginalUnitPrice", "PeriodPostPrice");
    }
}
