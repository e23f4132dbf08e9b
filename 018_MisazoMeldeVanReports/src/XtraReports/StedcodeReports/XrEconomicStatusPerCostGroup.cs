using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.StedcodeReports;

/// <summary>
/// Economic status per cost group (location code). The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrEconomicStatusPerCostGroup : XtraReport
{
    public XrEconomicStatusPerCostGroup(CostGroupStatsReport model)
    {
        DataSource = new List<CostGroupStatsReport> { model };
    }
}
