using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Invoicing prognosis. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrPrognosis : XtraReport
{
    public XrPrognosis(OutgoingInvoiceReport model)
    {
        DataSource = new List<OutgoingInvoiceReport> { model };
        this.AddPlainLayout(Resources.InvoicePrognose, "Project.Name");
        this.AddPlainList(nameof(model.Prognosis), "PostNr", "BudgetDescription", "OriginalPostPrice", "TotalPostPrice", "PrognosedAmount", "Difference");
    }
}
