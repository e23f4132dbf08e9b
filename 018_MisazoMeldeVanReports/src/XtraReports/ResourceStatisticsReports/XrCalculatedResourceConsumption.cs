using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.ResourceStatisticsReports;

/// <summary>
/// Calculated resource consumption. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrCalculatedResourceConsumption : XtraReport
{
    public XrCalculatedResourceConsumption(ResourceStatsReport model)
    {
        DataSource = new List<ResourceStatsReport> { model };
        this.AddPlainLayout(Resources.CalculatedResources, "SubTitle");
        this.AddPlainList(nameof(model.Resources), "Budget.PostNr", "ResourceGroupName", "ResourceName", "UnitName", "Quantity", "Cost");
    }
}
