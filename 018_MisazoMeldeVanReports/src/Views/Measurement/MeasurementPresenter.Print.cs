/*
 * Loads the measurement report model for the current project through the mediator, using filters
 * read from the view, and then either previews one report or writes one PDF per measurement.
 * ShowPrintPreviewAsync builds the query, stops with a warning when the result is empty, and picks
 * the report class from the selected report name. SavePdfPerMeasurementAsync reuses the same model
 * object: it swaps Items to a single item for each export and puts the full list back afterwards.
 */
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReports.Measurement;

namespace Misazo.MeldeVan.Reports.Views.Measurement;

public partial class MeasurementPresenter
{
    /// <summary>
    /// Builds the measurement report chosen in the view. With pdfPerMeasurement each measurement
    /// is written as its own PDF file into the project's measurement folder instead of being
    /// previewed.
    /// </summary>
    private async Task ShowPrintPreviewAsync(bool pdfPerMeasurement)
    {
        // Any selection that is not a Measurement report name, including no selection at all,
        // makes the method return without querying.
        if (View.SelectedReport?.Value is not ReportNames.Measurement type)
        {
            return;
        }

        // Only DelMalebrevPostByPeriod sets this. It affects nothing but how the PDF files are
        // named.
        bool byPeriod = type == ReportNames.Measurement.DelMalebrevPostByPeriod;

        // A status of None sends null instead of a one-element list. Budget keys are sent only
        // when PrintSelectedBudget is on.
        var model = await _mediator.Send(new GetMeasurementReport(_projectId)
        {
            PrintOnlyFirstRow = View.PrintOnlyFirstRow,
            AdditionId = _additionId,
            Statuses = View.MeasurementStatus == MeasurementStatus.None ? null : [View.MeasurementStatus],
            PrintRegular = View.PrintRegular,
            PrintClosing = View.PrintClosing,
            PrintNotInvoiced = View.PrintNotInvoiced,
            DateFrom = View.DateFrom,
            DateTo = View.DateTo,
            BudgetKeys = View.PrintSelectedBudget ? _budgetKeys : null,
            ChapterKeys = [.. View.PostnrChapterIds],
            DescriptionRtf = true,
            InternalNotes = type == ReportNames.Measurement.InternalNotes,
            ObjectName = View.PrintWithObjects,
            CalculateQuantities = true,
            WithPictures = true,
            PrintDocumentList = View.PrintDocumentList,
            PrintDocuments = View.PrintDocuments,
            PrintClosingAllDocuments = View.PrintClosingAllDocuments,
            SkipRelated = View.SkipRelated
        });

        // A null list and an empty list are both treated as an empty result.
        if (model.Items == null || model.Items.Count == 0)
        {
            View.ShowWarning(Properties.Resources.EmptyResult);
            return;
        }

        // PDF mode skips the report choice below and always uses XrMeasurement.
        if (pdfPerMeasurement)
        {
            await SavePdfPerMeasurementAsync(model, byPeriod);
            return;
        }

        // InternalNotes and the economic overview get their own classes. Every other Measurement
        // value, DelMalebrevPostByPeriod included, falls to XrMeasurement.
        XtraReport report = type switch
        {
            ReportNames.Measurement.InternalNotes => new XrMeasurementInternalNotes(model),
            ReportNames.Measurement.OkonomiskOversiktMendgejusteringer => new XrMeasurementEconomic(model, _richTextFactory),
            _ => new XrMeasurement(model, _richTextFactory)
        };

        report.DisplayName = Service.GetReportName(GetReportName(model.Items), _project);
        report.ShowPreview();
    }

    /// <summary>
    /// One PDF per measurement, named and placed by GetPdfFilename. The user is told where the
    /// files went and may open the folder.
    /// </summary>
    private async Task SavePdfPerMeasurementAsync(Application.Reports.Models.MeasurementReport model, bool byPeriod)
    {
        // The output folder is checked once, before any export starts.
        if (string.IsNullOrEmpty(GetOutputDir()))
        {
            View.ShowWarning(Properties.Resources.ProjectFolderNotSet);
            return;
        }

        var fileNames = new List<string>();
        var items = model.Items.ToList();

        // Only IOException is caught. Any PDFs written before the failure stay on disk.
        try
        {
            foreach (var item in items)
            {
                // Each report is built from the shared model holding just one item, so every file
                // contains a single measurement.
                model.Items = [item];
                // The using declaration disposes each report at the end of its loop pass.
                using var report = new XrMeasurement(model, _richTextFactory);
                await report.ExportToPdfAsync(GetPdfFilename(item, fileNames, byPeriod, model.Addition));
            }
        }
        catch (IOException ex)
        {
            View.ShowError(string.Format(Properties.Resources.ErrorSavingPdf, ex.Message));
            return;
        }
        finally
        {
            // Runs on success, on error and on the early return, so the caller's model always gets
            // every item back.
            model.Items = items;
        }

        // fileNames is handed to GetPdfFilename for every export. If it is still empty here, a
        // warning is shown instead of the open-folder question.
        if (fileNames.Count == 0)
        {
            View.ShowWarning(Properties.Resources.NoPdfCreated);
        }
        else if (View.ShowYesNoQuestion($"{Properties.Resources.FilesSavedShow}: {GetOutputDir()}"))
        {
            // UseShellExecute lets the shell open a folder path, which cannot be started as a
            // program.
            System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(GetOutputDir()) { UseShellExecute = true });
        }
    }
}
