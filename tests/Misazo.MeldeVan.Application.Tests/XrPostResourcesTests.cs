using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.XtraReports.Measurement;
using Misazo.MeldeVan.Reports.XtraReportsSub;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The formats and titles the budget's post rows and the measurement's documents heading take from their resources.
/// </summary>
public class XrPostResourcesTests
{
    /// <summary>
    /// XrPost's quantity, unit price, VAT, post price and price with VAT cells and its notes titles, and XrMeasurement's
    /// documents heading, given their resources as their designer code gives them: the amounts print with two decimals,
    /// the titles say in Norwegian what they head and the heading what it counts. The reports themselves are not built
    /// here, as their logos and rich texts need Windows GDI+.
    /// </summary>
    [Fact]
    public void PostRowsAndMeasurementDocumentsHeading_PrintAmountsWithTwoDecimalsAndNorwegianTitles()
    {
        XRTableCell Cell(Type report, string name)
        {
            var cell = new XRTableCell();
            new LocalizedComponentResourceManager(report).ApplyResources(cell, name);
            return cell;
        }

        Assert.All(new[] { "colQuantity", "colUnitPrice", "xrLabel3", "xrLabel2", "colVatIncluded" }.Select(name => Cell(typeof(XrPost), name)),
            cell => Assert.Equal(15432.0875m.ToString("n2"), string.Format(cell.TextFormatString, 15432.0875m)));
        Assert.Equal(["Eksterne notater", "Interne notater"], new[] { "labelExtNotes", "labelIntNotes" }.Select(name => Cell(typeof(XrPost), name).Text));
        Assert.Equal("Dokumenter (2)", string.Format(Cell(typeof(XrMeasurement), "docsTitle").TextFormatString, 2));
    }
}
