using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The captions the invoice report layouts give their labels and table cells from their resources.
/// </summary>
public class InvoiceReportCaptionsTests
{
    /// <summary>
    /// The landscape instalment note's caption cells (nothing binds them), given their text as its designer code gives it:
    /// the column headers, their two group labels, and the page, chapter and total sum rows print what they stand for, not a
    /// placeholder such as "Table cell 54" or "Label 22". The report itself is not built here, as its footer's logo needs
    /// Windows GDI+.
    /// </summary>
    [Fact]
    public void InstalmentNote_CaptionsAreNoPlaceholders()
    {
        var resources = new LocalizedComponentResourceManager(typeof(XtraReportAvdragsnotaLiggende));
        string[] captions = ["xrLabel22", "xrLabel21", "xrTableCell51", "xrTableCell52", "xrTableCell53", "xrTableCell100", "xrTableCell59",
            "xrTableCell60", "xrTableCell62", "xrTableCell63", "xrTableCell64", "xrTableCell66", "xrTableCell71", "xrTableCell69",
            "xrTableCell67", "xrTableCell68", "xrTableCell95", "xrTableCell99", "xrTableCell81", "xrTableCell107"];

        var printed = captions.Select(name =>
        {
            var cell = new XRTableCell();
            resources.ApplyResources(cell, name);
            return cell.Text;
        }).ToArray();

        Assert.All(printed, text => Assert.DoesNotMatch(@"^(Table cell|Label) \d+$", text));
        Assert.Equal(["Postnr", "Beskrivelse"], printed[2..4]);
    }
}
