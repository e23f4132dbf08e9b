using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;

namespace Misazo.MeldeVan.Reports.XtraReports.TimeRegistryReports;

/// <summary>
/// Registered hours of a period. The report is bound to its model; its layout is not in the first commit.
/// </summary>
public class XrTimeworkHours : XtraReport
{
    public XrTimeworkHours(TimeworkReport model)
    {
        DataSource = new List<TimeworkReport> { model };
    }
}
