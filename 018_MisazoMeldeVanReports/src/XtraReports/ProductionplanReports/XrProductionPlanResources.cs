using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.ProductionplanReports;

/// <summary>
/// Resources planned per activity. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrProductionPlanResources : XtraReport
{
    public XrProductionPlanResources(ProductionPlanReport model)
    {
        DataSource = new List<ProductionPlanReport> { model };
    }
}
