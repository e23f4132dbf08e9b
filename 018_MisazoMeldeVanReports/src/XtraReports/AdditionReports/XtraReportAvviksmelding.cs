using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.AdditionReports;

/// <summary>
/// Deviation notice of an addition. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XtraReportAvviksmelding : XtraReport
{
    public XtraReportAvviksmelding(AdditionReport model)
    {
        DataSource = new List<AdditionReport> { model };
        var detail = this.AddPlainLayout(Resources.NonConformance, "Project.Name", "Name", "CustomerName", "Addition.AdditionTypeName", "Addition.WorkerName", "Addition.DescriptionRtf");
        if (model.Posts)
        {
            detail.AddSubreport(new Posts(model.Prices, model.AddSpace) { Budgets = model.Budgets });
        }
    }
}
