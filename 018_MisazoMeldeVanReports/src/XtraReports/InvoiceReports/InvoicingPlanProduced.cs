using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Subreport of the instalment note listing what has been produced per post (ProducedPlan). The
/// report is bound to those rows; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class InvoicingPlanProduced : XtraReport
{
    public InvoicingPlanProduced(InvoicingPlanReport model)
    {
        DataSource = model.ProducedPlan;
        this.AddPlainLayout(null, "PostNr", "Description", "Unit", "Quantity", "UnitPrice", "PostPrice",
            "PeriodQuantity", "TotalQuantity", "PeriodPrice", "TotalPrice", "ProducedPercent");
    }
}
