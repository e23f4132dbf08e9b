using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.ResourceStatisticsReports;

/// <summary>
/// Calculated costs. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrCalculatedCosts : XtraReport
{
    public XrCalculatedCosts(ResourceStatsReport model)
    {
        DataSource = new List<ResourceStatsReport> { model };
        this.AddPlainLayout(Resources.CalculatedCosts, "SubTitle");
        this.AddPlainList(nameof(model.StatResources), "Name", "Tender", "OfferedCost", "OriginalCost", "CorrectedCost");
    }
}
