using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.ResourceStatisticsReports;

/// <summary>
/// Economic status per resource group. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrEconomicStatusPerResGroup : XtraReport
{
    public XrEconomicStatusPerResGroup(ResourceStatsReport model)
    {
        DataSource = new List<ResourceStatsReport> { model };
        this.AddPlainLayout(Resources.EconomicStatusPerResGroup, "SubTitle");
        this.AddPlainList(nameof(model.StatResources), "Name", "Income", "CorrectedCost", "RealCost", "Prognosis", "ContributionMarginPrognosis");
    }
}
