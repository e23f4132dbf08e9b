using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.ResourceStatisticsReports;

/// <summary>
/// Calculated against consumed resources. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrCalculatedVsConsumption : XtraReport
{
    public XrCalculatedVsConsumption(ResourceStatsReport model)
    {
        DataSource = new List<ResourceStatsReport> { model };
    }
}
