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
        var period = this.AddPlainLayout(Resources.HoursRegisterReport, "Project.Name", "From", "To").Controls;
        period[1].TextFormatString = period[2].TextFormatString = "{0:d}";
        var hours = this.AddPlainList(nameof(model.TimeWorks), "From", "OwnerCodeName", "FeeCodeCodeName", "AdditionNumber", "Quantity", "Notes").Bands[0].Controls;
        hours[0].TextFormatString = "{0:d}";
        hours[4].TextFormatString = "{0:n2}";
    }
}
