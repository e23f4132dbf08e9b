using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.TimeStatReports;

/// <summary>
/// Hours registered without a specification. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrUnspecifiedHours : XtraReport
{
    public XrUnspecifiedHours(List<WorkUnit> model)
    {
        DataSource = model;
        this.AddPlainLayout(Resources.UnspecifiedHours, "Name", "Code", "ActualDate", "Hours");
    }
}
