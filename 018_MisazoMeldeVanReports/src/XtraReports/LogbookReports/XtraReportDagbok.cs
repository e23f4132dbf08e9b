using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.LogbookReports;

/// <summary>
/// Logbook (dagbok) of a project. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XtraReportDagbok : XtraReport
{
    public XtraReportDagbok(LogbookReport model)
    {
        DataSource = new List<LogbookReport> { model };
    }
}
