/*
 * Runs a budget report dialog: the constructor stores the project, budget lists, revision and sort
 * settings, then gives the view a command object whose callbacks are the private handlers below.
 * When the view reports ready, the presenter loads report texts, layouts and the chapter tree. The
 * chapter tree is kept in a field that a grouped print preview later reuses, so the ready handler
 * must run before a preview with grouping. The preview handler builds a report model from the
 * view's settings and adjusts it by report type. It then asks the mediator to fill the model with
 * budget rows, post-processes those rows, renders the report and shows it merged with letters or
 * PDFs. The other handlers save report texts, small-project data and the current layout through
 * the mediator.
 */
using Autofac.Features.AttributeFilters;
using DevExpress.XtraReports.UI;
using MediatR;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Docs.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Xml.Description;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReports.BudgetReports;
using Application = Misazo.MeldeVan.Application;
using Interface = Misazo.MeldeVan.Domain.Interfaces;
using SlnDomain = Misazo.MeldeVan.Domain;

namespace Misazo.MeldeVan.Reports.Views.BudgetReport;

public class BudgetReportPresenter : Presenter<IBudgetReportView>
{
    #region Variables
    /// <summary>
    /// Not readonly because it is only assigned in ViewReadyAsync; until then it is null, and a
    /// grouped preview depends on it.
    /// </summary>
    private PostnrChapterTree _chapterTree;
    private readonly SlnDomain.Entities.Project _project;
    private readonly List<Guid> _selectedBudgets;
    private readonly Guid[] _budgets;
    private readonly SlnDomain.Entities.Revision _revision;
    /// <summary>
    /// _sortInfo reaches the report only when the view's CurrentSorting is on, while _calcSortInfo
    /// is always passed as the calculation sorting.
    /// </summary>
    private readonly KeyValuePair<string, bool>[] _sortInfo, _calcSortInfo;
    private readonly IPrint _print;
    private readonly IWorkspace _workspace;
    private readonly IMediator _mediator;
    private readonly IDescriptionGenerator _descriptionGenerator;
    private readonly IRichTextControllerFactory _richTextFactory;
    private readonly IJsonSerializer _jsonSerializer;
    private readonly Application.Common.Interfaces.INotesConverter _notesConverter;
    #endregion

    public BudgetReportPresenter(SlnDomain.Entities.Project project, Guid[] budgets,
        List<Guid> selectedBudgets, SlnDomain.Entities.Revision revision, KeyValuePair<string, bool>[] sortInfo,
        KeyValuePair<string, bool>[] calcSortInfo, IBudgetReportView view, IPrint print,
        [KeyFilter("ModalWindows")] IWorkspace workspace, IMediator mediator,
        IDescriptionGenerator descriptionGenerator, IRichTextControllerFactory richTextFactory,
        IJsonSerializer jsonSerializer, Application.Common.Interfaces.INotesConverter notesConverter) : base(view)
    {
        _project = project;
        _mediator = mediator;
        _descriptionGenerator = descriptionGenerator;
        _richTextFactory = richTextFactory;
        _jsonSerializer = jsonSerializer;
        _selectedBudgets = selectedBudgets;
        _revision = revision;
        _sortInfo = sortInfo;
        _calcSortInfo = calcSortInfo;
        _print = print;
        _workspace = workspace;
        _budgets = budgets;
        _notesConverter = notesConverter;

        // The view calls back into these handlers, so none of them is invoked directly by the
        // presenter.
        View.WithCommand(new BudgetReportViewCommand(
            viewReadyAsync: ViewReadyAsync,
            showPrintPreviewAsync: ShowPrintPreviewAsync,
            saveReportTextAsync: SaveReportTextAsync,
            saveCurrentReportAsync: SaveCurrentReportAsync,
            getSmallProjectAsync: GetSmallProjectAsync,
            saveSmallProjectAsync: SaveSmallProjectAsync,
            getSmallProjectDocumentsAsync: GetSmallProjectDocumentsAsync
        ));
    }
    #region Private Methods

    private async Task ViewReadyAsync()
    {
        View.ReportTexts = await _mediator.Send(new Application.Reports.Query.GetReportTexts(_project.Id));
        View.Reports = await _mediator.Send(new Application.Reports.Query.GetReportLayouts());
        _chapterTree = await _mediator.Send(new GetChapterTree(_project.Id));
        // Top-level chapters are those with a null parent.
        var chapters = _chapterTree.GetChildren(null);
        // A pseudo-chapter for posts without a chapter is placed first, with its own fixed id and
        // path "/-1/".
        chapters.Insert(0,
            new PostnrChapter { Id = PostnrChapter.WithoutChapterId, Name = Properties.Resources.ShowPostsWOChapter, Path = "/-1/" });
        // Everything is wrapped in one "all posts" root with path "/", so the view always receives
        // a single root node.
        var anyChapter = new PostnrChapter
            { Id = PostnrChapter.AllPostsId, Name = Properties.Resources.ShowAllPosts, Path = "/", Children = chapters };
        View.PostnrChapters = new List<PostnrChapter> { anyChapter };
        View.MaxLevel = _chapterTree.GetLevelCount();
    }

    private async Task ShowPrintPreviewAsync()
    {
        var model = new Application.Reports.Models.BudgetReport
        {
            Layout = View.CurrentReport,
            ReportText = View.ReportText,
            PrintDate = View.PrintDate,
            OnlyOptional = View.OnlyOptional,
            SubTitle = View.OnlyOptional ? Properties.Resources.OnlyOptionalPosts : null,
            SortInfo = View.CurrentSorting ? _sortInfo : null,
            CalculationSortInfo = _calcSortInfo,
            ChapterSummary = View.GroupBy > 0
        };
        // Header, footer and date are copied only for small-project layouts. If the view has no
        // small project, the texts stay null and the report date falls back to the current time.
        if (model.Layout.SmallProject)
        {
            model.SmallProject = new Application.Reports.Models.SmallProject
            {
                HeaderText = View.SmallProject?.HeaderText,
                FooterText = View.SmallProject?.FooterText,
                ReportDate = View.SmallProject?.ReportDate ?? DateTime.Now
            };
        }

        // Per-type settings. For Custom and Budget, Special is the inverse of ChapterSummary, so
        // GroupBy 2 gives ChapterSummary true and Special false. Description is 1 for compact
        // layouts and 2 otherwise.
        switch ((ReportNames.BudgetReports)View.CurrentReport.Type)
        {
            case ReportNames.BudgetReports.Custom:
            case ReportNames.BudgetReports.Budget:
                model.Special = !model.ChapterSummary;
                model.Description = model.Layout.CompactDescription ? 1 : 2;
                break;
            case ReportNames.BudgetReports.ChapterSummary:
                // This type forces a chapter summary even when GroupBy is 0.
                model.ChapterSummary = true;
                break;
            case ReportNames.BudgetReports.CalculationOld:
                model.Description = 1;
                break;
            case ReportNames.BudgetReports.Calculation:
                model.Description = 1;
                model.Landscape = true;
                break;
            case ReportNames.BudgetReports.Mva:
                model.Description = 1;
                break;
            case ReportNames.BudgetReports.Notes:
                break;
            default:
                // An unknown report type ends the preview before any data query or rendering.
                return;
        }

        // With PrintSelected off, null is passed instead of the selected ids. The full budget list
        // and the view's chosen chapter ids are always sent.
        model = await _mediator.Send(new Application.Reports.Query.FillBudgetReport(
            model,
            _project.Id,
            _revision,
            _budgets,
            View.PrintSelected ? _selectedBudgets.ToArray() : null,
            View.PostnrChapterIds.ToArray()
        ));

        foreach (var b in model.Budgets)
        {
            // Quantities are appended only when the layout enables subquantities and the row
            // carries JSON. A failed parse or an empty list leaves the description unchanged.
            if (model.Layout.Subquantities && !string.IsNullOrEmpty(b.PriceInfoQuantities))
            {
                var (okStatus, ls) =
                    _jsonSerializer.TryDeserialize<List<PriceInfoQuantity>>(b.PriceInfoQuantities);
                if (okStatus && ls.Count > 0)
                {
                    b.DescriptionRtf = _descriptionGenerator.AppendQuantities(b.DescriptionRtf, ls);
                }
            }

            if (!string.IsNullOrEmpty(b.Notes))
            {
                // Notes are converted to plain text before they reach the report.
                b.Notes = _notesConverter.ToPlain(b.Notes, true);
            }
        }

        if (View.GroupBy > 0)
        {
            // Rows are arranged into chapters down to the GroupBy level, using the tree loaded in
            // ViewReadyAsync.
            _chapterTree.BuildChapterByLevel(model.Budgets.ToList<Interface.IBudgetChapter>(), View.GroupBy);
            model.GroupByLevel = true;
        }

        // The layout's SmallProject flag chooses between the two report classes.
        XtraReport report = !model.Layout.SmallProject
            ? new XrBudget(model, _richTextFactory)
            : new XrSmallProject(model, _richTextFactory);
        var reportName = Service.GetReportName(View.CurrentReport.Title, _project);
        if (model.Layout.AccompanyLetter)
        {
            //ak je za prílohou aj sprevádzajúci list
            using var mergedReport = new MergedReport();
            // The print service receives the merged report before the budget report is added to
            // it.
            _print.AccompanyLetters(_workspace, _project, mergedReport, reportName);
            await mergedReport.AddReportAsync(report);
            // Show returns false on failure, and the merged report's error message is then shown
            // as a warning.
            if (!mergedReport.Show()) View.ShowWarning(mergedReport.ErrorMsg);
        }
        else
        {
            using var mergedReport = new MergedReport { Name = reportName };
            await mergedReport.AddReportAsync(report);
            // PDFs are attached after the report, only for small-project layouts with at least one
            // selected document key.
            if (model.Layout.SmallProject && View.SmallProjectSelectedDocumentKeys.Length > 0)
            {
                var pdfDocs = await _mediator.Send(new GetDocumentFiles(View.SmallProjectSelectedDocumentKeys));
                await mergedReport.AddPdfsAsync(pdfDocs);
            }

            if (!mergedReport.Show()) View.ShowWarning(mergedReport.ErrorMsg);
        }
    }

    private async Task SaveReportTextAsync(ReportText reportText)
    {
        // Stamping the project id links the text to this project before it is saved.
        reportText.ProjectId = _project.Id;
        await _mediator.Send(new Application.Shared.Command.Save(reportText));
    }

    private Task<SlnDomain.Entities.SmallProject> GetSmallProjectAsync()
    {
        return _mediator.Send(new GetOrCreateSmallProject(_project.Id));
    }

    private async Task<List<ListItemExt>> GetSmallProjectDocumentsAsync()
    {
        var defDocsDic = await _mediator.Send(new GetDefaultSmallProjectDocuments());
        // Each dictionary entry becomes a list item, with the entry's value as the display text
        // and its key as the item value.
        var items = defDocsDic.Select(p => new ListItemExt { Text = p.Value, Value = p.Key }).ToList();
        return items;
    }

    private Task SaveSmallProjectAsync(SlnDomain.Entities.SmallProject sp)
    {
        return _mediator.Send(new Application.Shared.Command.Save(sp));
    }

    private Task SaveCurrentReportAsync()
    {
        // When no layout is selected, nothing is saved and an already completed task is returned.
        return View.CurrentReport == null
            ? Task.CompletedTask
            : _mediator.Send(new Application.Shared.Command.Save(View.CurrentReport));
    }

    #endregion
}
