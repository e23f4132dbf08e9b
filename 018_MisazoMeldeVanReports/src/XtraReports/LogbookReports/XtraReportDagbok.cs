using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.LogbookReports;

/// <summary>
/// Logbook (dagbok) of a project. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XtraReportDagbok : XtraReport
{
    public XtraReportDagbok(LogbookReport model)
    {
        DataSource = new List<LogbookReport> { model };
        this.AddPlainLayout(Resources.Logbook, "Project.Name");
        this.AddPlainList(nameof(model.Logs), "LogDate", "WeatherDescription", "Temperature1", "RainFall", "Activities");
    }
}
