/*
 * Combines several DevExpress reports and PDF byte arrays into one output, which can be shown in a
 * viewer or returned as bytes. Until a PDF is added or a path is given, reports are merged page by
 * page into the first XtraReport. Once a PdfDocumentProcessor exists, each report is exported to
 * PDF and appended to it instead. The processor writes either to the given path or to an in-memory
 * stream. Any failure sets an error flag that stays set and stops further appending, and Show or
 * Save then turn it into ErrorMsg and a false result.
 */
using System.ComponentModel;
using System.Drawing.Printing;
using DevExpress.Pdf;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Reports.Extensions;
using Misazo.MeldeVan.Reports.Properties;

namespace Misazo.MeldeVan.Reports.Services;

public class MergedReport : IDisposable
{
    private XtraReport? _report;
    private MemoryStream? _stream = null;
    private readonly string? _path = null;
    private PdfDocumentProcessor? _pdfProcessor = null!;

    /// <summary>
    /// Once true it is never reset, so every later append is skipped and Show and Save return
    /// false.
    /// </summary>
    private bool _processError = false;
    private bool _hasReport = false;
    private PdfViewer? _pdfViewer;

    public string? ErrorMsg { get; set; } = null;

    public string Name { get; set; } = "Report";

    /// <summary>
    /// The stream is left alone when a viewer was opened, because the viewer's DocumentClosing
    /// handler disposes it.
    /// </summary>
    public void Dispose()
    {
        _pdfProcessor?.Dispose();

        if (_pdfViewer is null)
        {
            _stream?.Dispose();
        }
    }

    public MergedReport()
    {
    }

    /// <summary>
    /// The processor is created at once on the path, so every report added later goes through PDF
    /// export rather than page merging.
    /// </summary>
    public MergedReport(string path)
    {
        _path = path;
        EnsurePdfProcessor();
    }

    public async Task AddReportAsync(XtraReport report)
    {
        _hasReport = true;

        // Each report takes the current Name, so Name must be set before reports are added.
        report.DisplayName = Name;
        // Pages must exist before they can be copied into _report or exported to PDF.
        await report.CreateDocumentAsync();

        if (_pdfProcessor is not null)
        {
            await ProcessReportAsync(report);
        }
        else if (_report is not null)
        {
            // With this set, page numbering continues across the appended pages instead of
            // restarting.
            _report.PrintingSystem.ContinuousPageNumbering = true;
            _report.ModifyDocument(x => x.AddPages(report.Pages));
        }
        else
        {
            _report = report;
        }
    }

    public async Task AddPdfsAsync(List<byte[]> pdfs)
    {
        if (pdfs.Count > 0)
        {
            _hasReport = true;
            EnsurePdfProcessor();
            // A report merged so far is exported into the processor first, so its pages come
            // before the PDFs. It is then released, so GetBytesAsync and Show use the processor
            // path.
            if (_report is not null)
            {
                await ProcessReportAsync(_report);
                _report.Dispose();
                _report = null;
            }

            if (!_processError)
            {
                try
                {
                    // If one PDF fails, the loop ends there; PDFs appended before it stay in the
                    // document.
                    pdfs.ForEach(p =>
                    {
                        using var ms = new MemoryStream(p);
                        _pdfProcessor!.AppendDocument(ms);
                    });
                }
                catch
                {
                    _processError = true;
                }
            }
        }
    }

    /// <summary>
    /// Returns null in path mode, because _stream is only created for the in-memory case, and also
    /// when nothing was added. The processor is disposed before the stream is copied.
    /// </summary>
    public async Task<byte[]?> GetBytesAsync()
    {
        byte[]? bytes = null;
        if (_pdfProcessor is not null)
        {
            _pdfProcessor.Dispose();
            if (_stream is not null)
            {
                bytes = _stream.ToArray();
                await _stream.DisposeAsync();
            }
        }
        else if (_report is not null)
        {
            using var ms = new MemoryStream();
            await _report.ExportToPdfAsync(ms);
            bytes = ms.ToArray();
        }

        return bytes;
    }

    public bool Show(Action<ExportOptions>? callback = null)
    {
        if (_pdfProcessor is not null)
        {
            _pdfProcessor?.Dispose();
            if (!_processError)
            {
                try
                {
                    _pdfViewer = new PdfViewer(dlg =>
                    {
                        dlg.FileName = Name + ".pdf";
                        dlg.InitialDirectory = Path.GetTempPath();
                    });
                    _pdfViewer.Show();
                    _pdfViewer.LoadFromStream(_stream);
                    // The stream outlives this method, and the viewer's closing event is what
                    // disposes it.
                    _pdfViewer.DocumentClosing += (_, _) => _stream?.Dispose();
                }
                catch
                {
                    // The failed viewer is dropped so that Dispose frees the stream itself.
                    _pdfViewer?.Dispose();
                    _pdfViewer = null;
                    _processError = true;
                }
            }
        }
        else if (_report is not null)
        {
            _report.ShowPreview();
            _report.SetDefaultExportOptions();
            callback?.Invoke(_report.ExportOptions);
        }

        SetErrorMsg();

        return !_processError && _hasReport;
    }

    /// <summary>
    /// Writes nothing itself; it only fills ErrorMsg and reports whether content was added without
    /// error.
    /// </summary>
    public bool Save()
    {
        SetErrorMsg();
        return !_processError && _hasReport;
    }

    private async Task ProcessReportAsync(XtraReport report)
    {
        if (!_processError)
        {
            try
            {
                using var ms = new MemoryStream();
                // Images are re-encoded as medium-quality JPEG before the report's PDF is
                // appended.
                await report.ExportToPdfAsync(ms, new PdfExportOptions
                {
                    ImageQuality = PdfJpegImageQuality.Medium,
                    ConvertImagesToJpeg = true
                });

                _pdfProcessor!.AppendDocument(ms);
            }
            catch
            {
                _processError = true;
                // Ignore error merging PDF report
            }
        }
    }

    private void EnsurePdfProcessor()
    {
        if (_pdfProcessor is null)
        {
            _pdfProcessor = new PdfDocumentProcessor();
            if (!string.IsNullOrEmpty(_path))
            {
                try
                {
                    _pdfProcessor.CreateEmptyDocument(_path);
                }
                catch (Exception ex)
                {
                    _processError = true;
                    ErrorMsg = string.Format(Resources.ErrorSavingPdf, ex.Message);
                }
            }
            else
            {
                _stream = new MemoryStream();
                _pdfProcessor.CreateEmptyDocument(_stream);
            }
        }
    }

    private void SetErrorMsg()
    {
        // An error with no message of its own becomes the data-size message. Otherwise, if nothing
        // was ever added, the no-PDF message is set, even over an earlier message.
        if (_processError && string.IsNullOrEmpty(ErrorMsg))
        {
            ErrorMsg = Resources.DataSizeTooBig;
        }
        else if (!_hasReport)
        {
            ErrorMsg = Resources.NoPdfCreated;
        }
    }
}
