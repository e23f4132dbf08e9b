using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.BudgetReports;

/// <summary>
/// Budget posts with their calculations. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrCalculation2 : XtraReport
{
    public XrCalculation2(BudgetReport model)
    {
        DataSource = new List<BudgetReport> { model };
        this.AddPlainLayout(null);
        this.AddPosts(model, null).Rows.AddPlainList("Budgets.Calculations", "ResourceName", "Formula", "UnitQuantity", "UnitName",
            "LossPercent", "ResourceSelfCost", "MarkupPercent", "PostPrice");
    }
}
