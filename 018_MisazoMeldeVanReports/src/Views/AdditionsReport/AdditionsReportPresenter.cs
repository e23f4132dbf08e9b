/*
 * Builds and previews printable reports for the additions of one project. The constructor hands
 * the view a command that wraps two callbacks. One fills the list of offered reports when the view
 * is ready. The other turns the selected report into a merged print preview. Report data comes
 * from mediator queries, and GetReportAsync chooses the layout from the report kind and the view's
 * print options. Attached PDF and image files can be appended after each addition's report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Addition.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReports.AdditionReports;
using Misazo.MeldeVan.Text;
using Project = Misazo.MeldeVan.Domain.Entities.Project;
using Addition = Misazo.MeldeVan.Domain.Entities.Addition;

namespace Misazo.MeldeVan.Reports.Views.AdditionsReport;

public class AdditionsReportPresenter : Presenter<IAdditionsReportView>
{
    private readonly Project _project;
    private readonly Addition _addition;
    private readonly List<Addition> _additions;
    private readonly IMediator _mediator;
    private readonly IUser _user;
    private readonly IRichTextControllerFactory _richTextFactory;

    public AdditionsReportPresenter(
        Project project,
        Addition addition,
        List<Addition> additions,
        IAdditionsReportView view,
        IMediator mediator,
        IUser user,
        IRichTextControllerFactory richTextFactory) : base(view)
    {
        _project = project;
        _addition = addition;
        _additions = additions;
        _mediator = mediator;
        _user = user;
        _richTextFactory = richTextFactory;

        // The view can reach ViewReadyAsync and ShowPrintPreviewAsync only through this command.
        View.WithCommand(new AdditionsReportViewCommand(ViewReadyAsync, ShowPrintPreviewAsync));
    }

    private async Task ViewReadyAsync()
    {
        var reports = new List<ListItem>();

        // An addition with an NS id is offered three NS report kinds; any other addition gets only
        // the regular non-conformance report. Calculations and treatment overview are offered in
        // both cases.
        if (_addition.AdditionNsId != null)
        {
            reports.Add(new ListItem(Resources.NonConformance, ReportNames.AdditionReport.NsDeviation));
            reports.Add(new ListItem(Resources.AdditionSpecification, ReportNames.AdditionReport.NsSpecification));
            reports.Add(new ListItem(Resources.AdditionAnswer, ReportNames.AdditionReport.NsAnswer));
        }
        else
        {
            reports.Add(new ListItem(Resources.NonConformance, ReportNames.AdditionReport.Regular));
        }

        reports.Add(new ListItem(Resources.Calculations2, ReportNames.AdditionReport.Calculation2));
        reports.Add(new ListItem(Resources.TreatmentOverview, ReportNames.AdditionReport.Behandlingoversikt));
        View.HasPrintedDocs = await _mediator.Send(new HasPrintedDocuments(_addition.Id));
        View.Reports = reports;
    }

    private async Task ShowPrintPreviewAsync()
    {
        var type = (ReportNames.AdditionReport)View.SelectedReport.Value;
        var reportName = View.SelectedReport.Text;
        // When several additions are selected, the file name is built from the project alone;
        // otherwise it also names the current addition.
        var name = View.SelectAll && _additions.Count > 1
            ? Service.GetReportName(reportName, _project)
            : Service.GetReportName(reportName, _project, _addition);

        // The merged report is disposed when this method returns, which is after Show has run.
        using var report = new MergedReport {Name = name};

        // The treatment overview is left out of the loop because GetReportAsync already puts every
        // addition into one report when SelectAll is set. The other kinds get one report per
        // addition, in Number order.
        if (type != ReportNames.AdditionReport.Behandlingoversikt && View.SelectAll && _additions.Count > 0)
            foreach (var addition in _additions.OrderBy(p => p.Number))
            {
                // Each addition's report kind is remapped. A Regular-spec addition always gets
                // Regular. A non-regular addition gets Calculation2 when Regular was selected, and
                // the selected kind otherwise. For example, selecting NsAnswer gives Regular for a
                // Regular-spec addition and NsAnswer for the rest.
                await report.AddReportAsync(await GetReportAsync(addition,
                    addition.AdditionSpec == AdditionSpec.Regular ? ReportNames.AdditionReport.Regular :
                    type == ReportNames.AdditionReport.Regular ? ReportNames.AdditionReport.Calculation2 : type)
                );

                if (View.PrintDocs) await AddDocumentsAsync(report, addition.Id);
            }
        else
        {
            await report.AddReportAsync(await GetReportAsync(_addition, type));
            if (View.PrintDocs) await AddDocumentsAsync(report, _addition.Id);
        }

        // Show returns false on failure, and the report's ErrorMsg is then shown as a warning.
        if (!report.Show()) View.ShowWarning(report.ErrorMsg);
    }

    private async Task<DevExpress.XtraReports.UI.XtraReport> GetReportAsync(Addition addition,
        ReportNames.AdditionReport type)
    {
        if (type == ReportNames.AdditionReport.Calculation2)
        {
            var model2 =
                await _mediator.Send(new GetAdditionCalculationsReport(addition, _project.Id));

            return new XrCalculation2(model2);
        }

        if (type == ReportNames.AdditionReport.Behandlingoversikt)
        {
            // The customer filter stays null when both customer fields or neither is set. It
            // becomes false when only the project customer is set and true when only the addition
            // customer is set.
            bool? customer = null;

            if (View.CustomerFromProject != null && View.CustomerFromAddition == null)
                customer = false;
            else if (View.CustomerFromProject == null && View.CustomerFromAddition != null)
                customer = true;

            AdditionReport result;
            // With SelectAll, every addition is queried with the status and date filters;
            // otherwise only the given addition is queried, with no filters.
            if (View.SelectAll)
                result = await _mediator.Send(new GetAdditionsReport(_additions.ToList<IReadonlyAddition>(),
                    _project.Id, View.CheckedAdditionStatuses, View.DateFrom, View.DateTo, customer));
            else
                result = await _mediator.Send(new GetAdditionsReport(new[] {addition}.ToList<IReadonlyAddition>(),
                    _project.Id, null, null, null, customer));

            result.CustomerFromProject = View.CustomerFromProject;
            result.CustomerFromAddition = View.CustomerFromAddition;

            return new XtraReportBehandlingoversikt(result);
        }

        var isRegular = type == ReportNames.AdditionReport.Regular;
        var isNs = type == ReportNames.AdditionReport.NsDeviation;
        // The specification section is included for NsSpecification, and also for NsDeviation when
        // PrintSpec is checked.
        var isSpec = type == ReportNames.AdditionReport.NsSpecification || (isNs && View.PrintSpec);
        var isAns = type == ReportNames.AdditionReport.NsAnswer;
        // userId stays null unless PrintUserInfo is checked, and it is also null when there is no
        // user.
        var userId = !View.PrintUserInfo ? null : _user?.Id;

        // Regular uses the plain query. Every other kind that reaches here goes to the NS query,
        // with flags that select its sections.
        var model =
            isRegular
                ? await _mediator.Send(new GetAdditionReport(addition, _project.Id, View.PrintPosts,
                    userId))
                : await _mediator.Send(new GetAdditionNsReport(addition, _project.Id, isNs, isSpec, isAns,
                    View.PrintPosts, userId));

        model.Prices = View.PrintPrices;
        model.AddSpace = View.AddSpace;
        model.PrintName = View.PrintName;

        // Each budget's RTF description is rewritten so its tables and images fit 240 and 500. The
        // reader is disposed after the loop.
        if (View.PrintPosts)
        {
            using var reader = _richTextFactory.Create();

            foreach (var budget in model.Budgets)
                budget.DescriptionRtf = reader.Rtf(budget.DescriptionRtf)
                    .FitTables(240, 500)
                    .FitImages(240, 500)
                    .Rtf();
        }

        // The layout follows the addition's spec in the model, not the selected report kind.
        return model.Addition.Spec != AdditionSpec.Regular
            ? new Layout(model, _richTextFactory)
            : new XtraReportAvviksmelding(model);
    }

    private async Task AddDocumentsAsync(MergedReport report, Guid additionId)
    {
        var docs = await _mediator.Send(new GetPdfDocuments(additionId));

        // Files typed exactly ".pdf" are appended as PDF pages. Image types are wrapped in a
        // DocumentImage report. Any other file type is skipped.
        foreach (var doc in docs)
            if (doc.FileType == ".pdf")
                await report.AddPdfsAsync(new List<byte[]>(1) {doc.FileBody});
            else if (Misazo.MeldeVan.Infrastructure.Constants.FileExtensions.IsImage(doc.FileType))
                await report.AddReportAsync(new DocumentImage(doc.FileBody));
    }
}
