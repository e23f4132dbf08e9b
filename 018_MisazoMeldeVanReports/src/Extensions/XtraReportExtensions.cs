/*
 * Adds a report extension that sets PDF export so images are stored as medium-quality JPEG.
 */
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace Misazo.MeldeVan.Reports.Extensions;

public static class XtraReportExtensions
{
    // Sets default options for PDF export, from DevEx docs:
    // https://docs.devexpress.com/XtraReports/17404/detailed-guide-to-devexpress-reporting/exporting/optimize-exported-documents
    public static void SetDefaultExportOptions(this XtraReport report)
    {
        // ImageQuality applies to the JPEG images made by the conversion switched on in the next
        // line.
        report.ExportOptions.Pdf.ImageQuality = PdfJpegImageQuality.Medium;
        report.ExportOptions.Pdf.ConvertImagesToJpeg = true;
    }
}
