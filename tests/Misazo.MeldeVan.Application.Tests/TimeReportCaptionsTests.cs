using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.XtraReports.TimeRegistryReports;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The captions and formats the time list layouts give their cells from their resources.
/// </summary>
public class TimeReportCaptionsTests
{
    /// <summary>
    /// The weekly worker time list (neither ByMonth nor OnlyMachines sets its period and owner headers) and a punch list
    /// with no from/to date and no entries (nothing sets its interval and total), given their cells as their designer code
    /// gives them: none prints a placeholder, the hours and their sum print with two decimals, and the time lists' interval
    /// is empty (their code writes a period only when both dates are given). The reports themselves
    /// are not built here, as their footer's logo needs Windows GDI+.
    /// </summary>
    [Fact]
    public void WeeklyTimeListAndPunchListWithoutDates_PrintNoPlaceholderAndHoursWithTwoDecimals()
    {
        var cells = new[] { (typeof(XrTimeworkByPeriod), "headPeriod"), (typeof(XrTimeworkByPeriod), "headOwner"), (typeof(XrTimeworkByPeriod), "xrTableCell43"),
            (typeof(XrTimeworkByPeriod), "xrLabelSum"), (typeof(XrPunchList), "xrLabelInterval"), (typeof(XrPunchList), "xrTableCell4"),
            (typeof(XrPunchListPerProject), "xrLabelInterval"), (typeof(XrTimeConsumption), "xrLabelInterval") }.Select(p =>
        {
            var cell = new XRTableCell();
            new LocalizedComponentResourceManager(p.Item1).ApplyResources(cell, p.Item2);
            return cell;
        }).ToArray();

        Assert.All(cells, cell => Assert.DoesNotContain(cell.Text, new[] { "Head period", "Head owner", "Interval", "Table cell 4" }));
        Assert.Equal(["Uke", "AnsattId"], cells[..2].Select(cell => cell.Text));
        Assert.All(cells[2..4], cell => Assert.Equal(7.5m.ToString("n2"), string.Format(cell.TextFormatString, 7.5m)));
        Assert.All(new[] { cells[4], cells[6], cells[7] }, cell => Assert.Equal("", cell.Text));
    }
}
