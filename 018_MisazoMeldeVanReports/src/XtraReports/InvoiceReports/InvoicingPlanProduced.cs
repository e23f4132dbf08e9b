using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;

/// <summary>
/// Subreport of the instalment note listing what has been produced per post (ProducedPlan). The
/// report is bound to those rows; its layout is not in the first commit.
/// </summary>
public class InvoicingPlanProduced : XtraReport
{
    public InvoicingPlanProduced(InvoicingPlanReport model)
    {
        DataSource = model.ProducedPlan;
    }
}
