using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.StedcodeReports;

/// <summary>
/// Economic status per cost group (location code). The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrEconomicStatusPerCostGroup : XtraReport
{
    public XrEconomicStatusPerCostGroup(CostGroupStatsReport model)
    {
        DataSource = new List<CostGroupStatsReport> { model };
        this.AddPlainLayout(Resources.CostgroupReportName, "Project.Name");
        this.AddPlainList(nameof(model.Stats), "Description", "OriginalCost", "CorrectedCost", "RealCost", "PrognosedCost", "ContributionMargin");
    }
}
