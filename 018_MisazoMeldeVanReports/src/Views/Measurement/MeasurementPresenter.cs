/*
 * Loads the project and its chapter tree once the measurement view is ready, and builds output
 * paths and report names for measurement PDFs. The constructor gives the view a command bound to
 * this presenter's ready and print-preview handlers. ViewReadyAsync must finish before
 * GetPdfFilename or GetOutputDir runs, because _project and _chapterTree are only assigned there.
 * Output paths depend on whether an addition id was given, on the project's report location flags
 * and on its file name template.
 */
using MediatR;
using Misazo.MeldeVan.Application;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Text;
using Project = Misazo.MeldeVan.Domain.Entities.Project;
using MeasurementItem = Misazo.MeldeVan.Application.Reports.Models.MeasurementItem;
using Addition = Misazo.MeldeVan.Application.Reports.Models.Addition;
namespace Misazo.MeldeVan.Reports.Views.Measurement;

public partial class MeasurementPresenter : Presenter<IMeasurementView>
{
    /// <summary>
    /// Assigned in ViewReadyAsync; GetPdfFilename uses it to derive chapter folder paths.
    /// </summary>
    PostnrChapterTree _chapterTree;
    Project _project;
    readonly Guid? _additionId;
    readonly Guid[] _budgetKeys;
    readonly Guid _projectId;
    readonly IMediator _mediator;
    readonly IRichTextControllerFactory _richTextFactory;

    public MeasurementPresenter(Guid projectId, Guid[] budgetKeys, Guid? additionId, IMeasurementView view,
        IMediator mediator, IRichTextControllerFactory richTextFactory) : base(view)
    {
        _projectId = projectId;
        _mediator = mediator;
        _richTextFactory = richTextFactory;
        _budgetKeys = budgetKeys;
        _additionId = additionId;

        // Hands the view its command, so the view can reach the presenter only through these two
        // handlers.
        View.WithCommand(new MeasurementViewCommand(ViewReadyAsync, ShowPrintPreviewAsync));
    }

    private async Task ViewReadyAsync()
    {
        _project = await _mediator.Send(new GetProjectById(_projectId));
        _chapterTree = await _mediator.Send(new GetChapterTree(_projectId));
        // The top-level chapters get a synthetic "without chapter" entry at index 0. An "all
        // posts" root then wraps them, so the view receives a single root node.
        List<PostnrChapter> chapterList = _chapterTree.GetChildren(null);
        chapterList.Insert(0, new PostnrChapter
        {
            Id = PostnrChapter.WithoutChapterId,
            Name = Properties.Resources.ShowPostsWOChapter,
            Path = "/-1/"
        });
        var rootNode = new PostnrChapter
        {
            Id = PostnrChapter.AllPostsId,
            Name = Properties.Resources.ShowAllPosts,
            Path = "/",
            Children = chapterList
        };
        View.PostnrChapters = [rootNode];
        // Any status other than None counts as connected.
        View.IsConnectedProject = _project.GeminiConnectedProjectStatus != GeminiConnectedProjectStatus.None;
    }

    private string GetPdfFilename(MeasurementItem measurement, List<string> fileNames, bool byPeriod,Addition? addition = null)
    {
        string outputDir = GetOutputDir();
        Directory.CreateDirectory(outputDir);

        // With an addition id, the chapter and post number subfolders are skipped, and files go
        // straight into the output directory.
        if (!_additionId.HasValue)
        {
            if (_project.MeasurementReportLocation.HasFlag(MeasurementReportLocation.Chapter))
            {
                // Fills LevelChapterPath on the budget. When that path is empty, the file stays in
                // the base directory.
                _chapterTree.BuildChapterByLevel([measurement.Budget], _chapterTree.GetLevelCount());
                if (!string.IsNullOrEmpty(measurement.Budget.LevelChapterPath))
                {
                    outputDir = Path.Combine(outputDir, measurement.Budget.LevelChapterPath);
                }

                Directory.CreateDirectory(outputDir);
            }

            // The flags can combine: Chapter plus PostNr gives base/chapterPath/postNr.
            if (_project.MeasurementReportLocation.HasFlag(MeasurementReportLocation.PostNr)
                && !string.IsNullOrEmpty(measurement.Budget.PostNr))
            {
                outputDir = Path.Combine(outputDir, measurement.Budget.PostNr);
                Directory.CreateDirectory(outputDir);
            }
        }

        // Measurements without a date get an empty date segment.
        string measurementDate = measurement.Date?.ToString("yyyyMMdd") ?? string.Empty;

        string reportName = measurement.IsClosing ? Properties.Resources.MeasurementClosingNote : Properties.Resources.MeasurementNote;
        // Period overviews ignore both the file name template and the addition prefix.
        if (byPeriod)
        {
            reportName =
                $"{measurement.Budget.PostNr}_{Properties.Resources.PeriodOverview} {measurement.SequenceNr}";
        }
        else
        {
            var measurementNo = $"{measurement.SequenceNr} - {measurement.SequenceNr2}";
            // With PostNr 12, SequenceNr 3 and SequenceNr2 1, PostNrNoticeNrDate gives "12_<note>
            // 3 - 1_<date>". The other template puts the date first: "<date>_12_<note> 3 - 1".
            reportName = (_project.MeasurementReportFileTemplate is MeasurementReportFileTemplate.PostNrNoticeNrDate ? $"{measurement.Budget.PostNr}_{reportName} {measurementNo}_{measurementDate}"
                                                                                                                                            : $"{measurementDate}_{measurement.Budget.PostNr}_{reportName} {measurementNo}");
            if (addition is not null)
            {
                // Expected file name is [additionName]_[reportName] with addition or [reportName] without it
                reportName = $"{addition.Filename}_{reportName}";
            }
        }

        // fileNames holds the paths already issued in this batch, without the .pdf extension. Only
        // that list is checked, not the disk. If "x" and "x_1" are already in it, this returns
        // "x_2.pdf" and adds "x_2".
        var fileIndex = 0;
        string pathToFile = Path.Combine(outputDir, reportName);
        string file = pathToFile;
        while (fileNames.Contains(file))
        {
            fileIndex++;
            file = $"{pathToFile}_{fileIndex}";
        }

        fileNames.Add(file);
        return $"{file}.pdf";
    }

    private string GetOutputDir()
    {
        // An empty addition path falls back to the regular measurement report path.
        if (_additionId.HasValue && !string.IsNullOrEmpty(_project.AdditionMeasurementReportPath))
        {
            return _project.AdditionMeasurementReportPath;
        }

        return _project.MeasurementReportPath;
    }

    private static string GetReportName(List<MeasurementItem> list)
    {
        var reportName = string.Empty;
        // An empty list gives an empty name.
        if (list.Count <= 0)
        {
            return reportName;
        }

        MeasurementItem listFirst = list[0];
        // A single item is named after its post, plus its object name when present. Several items
        // share the generic note or closing-note name, chosen by the first item.
        if (list.Count == 1)
        {
            reportName = listFirst.MeasurementPost;
            if (!string.IsNullOrEmpty(listFirst.ObjectName))
            {
                reportName = $"{reportName}_{listFirst.ObjectName}";
            }
        }
        else
        {
            reportName = listFirst.IsClosing ? Properties.Resources.MeasurementClosingNote : Properties.Resources.MeasurementNote;
        }

        // Capitalises the first character, lowercases the rest and turns spaces into underscores,
        // so "MEASURE note" becomes "Measure_note". The name must be non-empty here, since First()
        // throws on an empty string.
        reportName = $"{char.ToUpper(reportName.First())}{reportName[1..].ToLower().Replace(' ', '_')}";
        return reportName;
    }
}
