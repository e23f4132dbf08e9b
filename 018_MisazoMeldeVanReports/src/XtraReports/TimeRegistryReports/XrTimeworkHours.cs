using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.XtraReportsSub;

namespace Misazo.MeldeVan.Reports.XtraReports.TimeRegistryReports;

/// <summary>
/// Registered hours of a period. The report is bound to its model; its layout is not in the first commit, so it takes the plain one of PlainLayout.
/// </summary>
public class XrTimeworkHours : XtraReport
{
    public XrTimeworkHours(TimeworkReport model)
    {
        DataSource = new List<TimeworkReport> { model };
        this.AddPlainLayout(Resources.HoursRegisterReport, "Project.Name", "From", "To");
        var rows = this.AddPlainList(nameof(model.TimeWorks), "From", "OwnerCodeName", "FeeCodeCodeName", "AdditionNumber", "Quantity", "Notes");
        // A row's start records the time of day: it prints with its time, without seconds.
        rows.Bands[BandKind.Detail].Controls[0].TextFormatString = "{0:g}";
    }
}
