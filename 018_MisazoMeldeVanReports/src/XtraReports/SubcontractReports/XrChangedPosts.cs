using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.SubcontractReports;

/// <summary>
/// Posts of a tender changed since they were sent out. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrChangedPosts : XtraReport
{
    public XrChangedPosts(TenderReport model)
    {
        DataSource = new List<TenderReport> { model };
        this.AddPlainLayout(Resources.ChangedPosts, "Project.Name", "Tender.Name");
        this.AddPlainList(nameof(model.Items), "PostNr", "WorkCode", "DescriptionRtf", "RequestedUnitName", "RequestedQuantity",
            "Budget.PostNr", "Budget.WorkCode", "Budget.DescriptionRtf", "Budget.UnitName", "Budget.Quantity");
    }
}
