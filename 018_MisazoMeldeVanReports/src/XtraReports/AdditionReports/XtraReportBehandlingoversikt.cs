using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports;

/// <summary>
/// Processing overview of the additions. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XtraReportBehandlingoversikt : XtraReport
{
    public XtraReportBehandlingoversikt(AdditionReport model)
    {
        DataSource = new List<AdditionReport> { model };
        this.AddPlainLayout(Resources.TreatmentOverview, "Project.Name", "CustomerFromProject", "CustomerFromAddition");
        this.AddPlainList(nameof(model.Additions), "Number", "AdditionTypeName", "DescriptionPlain", "AdditionStatusName", "WarningDate", "BudgetPostPrice");
    }
}
