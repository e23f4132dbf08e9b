using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.ResourceStatisticsReports;

/// <summary>
/// Calculated costs. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrCalculatedCosts : XtraReport
{
    public XrCalculatedCosts(ResourceStatsReport model)
    {
        DataSource = new List<ResourceStatsReport> { model };
    }
}
