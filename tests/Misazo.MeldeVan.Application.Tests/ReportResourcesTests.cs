using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;
using Misazo.MeldeVan.Reports.XtraReports.Measurement;
using Misazo.MeldeVan.Reports.XtraReports.TimeRegistryReports;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The captions and formats the designed report layouts give their labels and table cells from their resources. The
/// reports themselves are not built here, as their footer's logo or their rich texts need Windows GDI+.
/// </summary>
public class ReportResourcesTests
{
    /// <summary>
    /// A cell given its resources as the report's designer code gives the control of that name.
    /// </summary>
    internal static XRTableCell Cell(Type report, string name)
    {
        var cell = new XRTableCell();
        new LocalizedComponentResourceManager(report).ApplyResources(cell, name);
        return cell;
    }

    /// <summary>
    /// The landscape instalment note's caption cells (nothing binds them): the column headers, their two group labels, and
    /// the page, chapter and total sum rows print what they stand for, not a placeholder such as "Table cell 54" or
    /// "Label 22".
    /// </summary>
    [Fact]
    public void InstalmentNote_CaptionsAreNoPlaceholders()
    {
        string[] captions = ["xrLabel22", "xrLabel21", "xrTableCell51", "xrTableCell52", "xrTableCell53", "xrTableCell100", "xrTableCell59",
            "xrTableCell60", "xrTableCell62", "xrTableCell63", "xrTableCell64", "xrTableCell66", "xrTableCell71", "xrTableCell69",
            "xrTableCell67", "xrTableCell68", "xrTableCell95", "xrTableCell99", "xrTableCell81", "xrTableCell107"];

        var printed = captions.Select(name => Cell(typeof(XtraReportAvdragsnotaLiggende), name).Text).ToArray();

        Assert.All(printed, text => Assert.DoesNotMatch(@"^(Table cell|Label) \d+$", text));
        Assert.Equal(["Postnr", "Beskrivelse"], printed[2..4]);
    }

    /// <summary>
    /// The weekly worker time list (neither ByMonth nor OnlyMachines sets its period and owner headers) and a punch list
    /// with no from/to date and no entries (nothing sets its interval and total): none prints a placeholder, the hours and
    /// their sum print with two decimals, and the time lists' interval is empty (their code writes a period only when both
    /// dates are given).
    /// </summary>
    [Fact]
    public void WeeklyTimeListAndPunchListWithoutDates_PrintNoPlaceholderAndHoursWithTwoDecimals()
    {
        var cells = new[] { (typeof(XrTimeworkByPeriod), "headPeriod"), (typeof(XrTimeworkByPeriod), "headOwner"), (typeof(XrTimeworkByPeriod), "xrTableCell43"),
            (typeof(XrTimeworkByPeriod), "xrLabelSum"), (typeof(XrPunchList), "xrLabelInterval"), (typeof(XrPunchList), "xrTableCell4"),
            (typeof(XrPunchListPerProject), "xrLabelInterval"), (typeof(XrTimeConsumption), "xrLabelInterval") }.Select(p => Cell(p.Item1, p.Item2)).ToArray();

        Assert.All(cells, cell => Assert.DoesNotContain(cell.Text, new[] { "Head period", "Head owner", "Interval", "Table cell 4" }));
        Assert.Equal(["Uke", "AnsattId"], cells[..2].Select(cell => cell.Text));
        Assert.All(cells[2..4], cell => Assert.Equal(7.5m.ToString("n2"), string.Format(cell.TextFormatString, 7.5m)));
        Assert.All(new[] { cells[4], cells[6], cells[7] }, cell => Assert.Equal("", cell.Text));
    }

    /// <summary>
    /// XrPost's quantity, unit price, VAT, post price and price with VAT cells and its notes titles, and XrMeasurement's
    /// documents heading: the amounts print with two decimals, the titles say in Norwegian what they head and the heading
    /// what it counts.
    /// </summary>
    [Fact]
    public void PostRowsAndMeasurementDocumentsHeading_PrintAmountsWithTwoDecimalsAndNorwegianTitles()
    {
        Assert.All(new[] { "colQuantity", "colUnitPrice", "xrLabel3", "xrLabel2", "colVatIncluded" }.Select(name => Cell(typeof(XrPost), name)),
            cell => Assert.Equal(15432.0875m.ToString("n2"), string.Format(cell.TextFormatString, 15432.0875m)));
        Assert.Equal(["Eksterne notater", "Interne notater"], new[] { "labelExtNotes", "labelIntNotes" }.Select(name => Cell(typeof(XrPost), name).Text));
        Assert.Equal("Dokumenter (2)", string.Format(Cell(typeof(XrMeasurement), "docsTitle").TextFormatString, 2));
    }
}
