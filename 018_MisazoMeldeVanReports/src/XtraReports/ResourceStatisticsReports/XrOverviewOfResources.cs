using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.ResourceStatisticsReports;

/// <summary>
/// Overview of the resources. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrOverviewOfResources : XtraReport
{
    public XrOverviewOfResources(ResourceStatsReport model)
    {
        DataSource = new List<ResourceStatsReport> { model };
    }
}
