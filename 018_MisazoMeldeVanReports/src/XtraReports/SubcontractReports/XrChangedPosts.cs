using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.SubcontractReports;

/// <summary>
/// Posts of a tender changed since they were sent out. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrChangedPosts : XtraReport
{
    public XrChangedPosts(TenderReport model)
    {
        DataSource = new List<TenderReport> { model };
    }
}
