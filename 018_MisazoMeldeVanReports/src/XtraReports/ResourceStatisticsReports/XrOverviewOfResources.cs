using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.ResourceStatisticsReports;

/// <summary>
/// Overview of the resources. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrOverviewOfResources : XtraReport
{
    public XrOverviewOfResources(ResourceStatsReport model)
    {
        DataSource = new List<ResourceStatsReport> { model };
        this.AddPlainLayout(Resources.OverviewOfResources, "SubTitle");
        this.AddPlainList(nameof(model.Resources), "ResourceGroupName", "ResourceName", "UnitName", "Quantity", "Cost", "Price");
    }
}
