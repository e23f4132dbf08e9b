using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.ResourceStatisticsReports;

/// <summary>
/// Economic status per resource group. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrEconomicStatusPerResGroup : XtraReport
{
    public XrEconomicStatusPerResGroup(ResourceStatsReport model)
    {
        DataSource = new List<ResourceStatsReport> { model };
    }
}
