using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.ProductionplanReports;

/// <summary>
/// Resources planned per activity. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrProductionPlanResources : XtraReport
{
    public XrProductionPlanResources(ProductionPlanReport model)
    {
        DataSource = new List<ProductionPlanReport> { model };
        this.AddPlainLayout(Resources.PlannedResourcesPerActivity, "ProjectName");
        this.AddPlainList(nameof(model.Resources), "TaskDescription", "StartDate", "DeadlineDate", "ResourceName", "ResourceUnit", "TaskQuantity");
    }
}
