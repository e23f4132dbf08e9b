/*
 * Drives the subcontract report dialog for one project, tender and subcontractor. The constructor
 * fills the view's state and gives it a command wrapping ViewReady and ShowPrintPreviewAsync, so
 * the view calls back into this presenter. ViewReady fills the report list. ShowPrintPreviewAsync
 * reads the selection and checkboxes, sends a GetTenderReport query through MediatR and opens the
 * matching DevExpress report.
 */
using DevExpress.XtraReports.UI;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReports.SubcontractReports;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml.Description;
using Project = Misazo.MeldeVan.Domain.Entities.Project;

namespace Misazo.MeldeVan.Reports.Views.SubcontractReport;

public class SubcontractReportPresenter : Presenter<ISubcontractReportView>
{
    private readonly Project _project;
    private readonly Domain.Entities.Tender _tender;
    private readonly Domain.Entities.Subcontractor _subcontractor;
    private readonly Guid[] _revisionKeys;
    private readonly MediatR.IMediator _mediator;
    private readonly IRichTextControllerFactory _richTextFactory;
    private readonly IDescriptionGenerator _descriptionGenerator;
    private readonly IJsonSerializer _jsonSerializer;

    public SubcontractReportPresenter(Project project, Domain.Entities.Tender tender,
        Subcontractor subcontractor, Guid[] revisionKeys, ISubcontractReportView view, MediatR.IMediator mediator,
        IRichTextControllerFactory richTextFactory, IDescriptionGenerator descriptionGenerator, IJsonSerializer jsonSerializer)
        : base(view)
    {
        _project = project;
        _tender = tender;
        _subcontractor = subcontractor;
        _revisionKeys = revisionKeys;
        _mediator = mediator;
        _richTextFactory = richTextFactory;
        _descriptionGenerator = descriptionGenerator;
        _jsonSerializer = jsonSerializer;

        // With null revision keys the view can never enable print-selected, so PrintSelected stays
        // false and no report is filtered by revision.
        View.PrintSelectedEnabled = revisionKeys != null;
        // The view reads Tender.TenderType whenever the selection changes, so Tender must be set
        // before the view becomes ready.
        View.Tender = tender;
        View.WithCommand(new SubcontractReportViewCommand(ViewReady, ShowPrintPreviewAsync));
    }

    private void ViewReady()
    {
        var list = new List<Domain.Custom.ListItem>
        {
            new(Resources.Request, ReportNames.SubcontractingReport.Foresporsel),
            new(Resources.RequestPrePrint, ReportNames.SubcontractingReport.Foresporselfortrykark),
            new(Resources.Evaluation, ReportNames.SubcontractingReport.Evalueringsskjema),
            new(Resources.EvaluationChart, ReportNames.SubcontractingReport.EvaluationChart),
            new(Resources.ReceivedOffer, ReportNames.SubcontractingReport.Mottattetilbud),
        };

        // Booking is added only when at least one of the subcontractor's offer revisions is marked
        // as winner; otherwise the list has just the five fixed entries.
        if (_subcontractor.OfferRevision.Any(c => c.IsWinner))
        {
            list.Add(new Domain.Custom.ListItem(Resources.Booking, ReportNames.SubcontractingReport.Bestilling));
        }

        View.Reports = list;
    }

    private async Task ShowPrintPreviewAsync()
    {
        var listItem = View.SelectedReport;
        var name = listItem.Text;

        DevExpress.XtraReports.UI.XtraReport report = null;
        // Value holds a SubcontractingReport enum; a value with no case leaves report null, and
        // nothing is shown.
        switch ((ReportNames.SubcontractingReport)listItem.Value)
        {
            case ReportNames.SubcontractingReport.Foresporsel:
                report = new XrPriceRequest(await _mediator
                    .Send(
                        new GetTenderReport(_subcontractor, _tender, _project.Id, View.CurrentSorting),
                        CancellationToken.None), _richTextFactory, _descriptionGenerator, _jsonSerializer);
                break;

            case ReportNames.SubcontractingReport.Foresporselfortrykark:
                var t = await _mediator
                    .Send(
                        new GetTenderReport(_subcontractor, _tender, _project.Id, View.CurrentSorting),
                        CancellationToken.None);
                // The pre-print form is the request report built from the same query, with
                // PrintVersion switched on.
                t.PrintVersion = true;

                // Its title is the plain request's, not the selected entry's text, so both
                // variants share one display name.
                name = Resources.Request;
                report = new XrPriceRequest(t, _richTextFactory, _descriptionGenerator, _jsonSerializer);
                break;

            case ReportNames.SubcontractingReport.Evalueringsskjema:
                // Queries without a subcontractor, asks for offers including empty ones, and
                // passes false in the sorting position whatever the checkbox says; revision keys
                // go in only when PrintSelected is true.
                report = new XrEvaluation(await _mediator
                    .Send(new GetTenderReport(null, _tender, _project.Id, false)
                    {
                        Offers = true,
                        EmptyOffers = true,
                        RevisionKeys = View.PrintSelected ? _revisionKeys : null
                    }, CancellationToken.None));
                break;

            case ReportNames.SubcontractingReport.EvaluationChart:
                // Unlike the evaluation form, this passes true in the sorting position and does
                // not ask for empty offers.
                report = new XrEvaluationChart(await _mediator
                    .Send(new GetTenderReport(null, _tender, _project.Id, true)
                    {
                        Offers = true,
                        RevisionKeys = View.PrintSelected ? _revisionKeys : null
                    }, CancellationToken.None));
                break;

            case ReportNames.SubcontractingReport.Mottattetilbud:
                // Received offers follow the sorting checkbox and the same revision-key rule.
                report = new XrOffers(await _mediator
                    .Send(new GetTenderReport(null, _tender, _project.Id, View.CurrentSorting)
                    {
                        Offers = true,
                        RevisionKeys = View.PrintSelected ? _revisionKeys : null
                    }, CancellationToken.None));
                break;

            case ReportNames.SubcontractingReport.Bestilling:
                // Built for this subcontractor with IncludePerson and OnlyOffered set; it is only
                // listed when ViewReady found a winning revision.
                report = new XrOrder(await _mediator
                    .Send(new GetTenderReport(_subcontractor, _tender, _project.Id, View.CurrentSorting)
                    {
                        IncludePerson = true,
                        OnlyOffered = true
                    }, CancellationToken.None), _richTextFactory, _descriptionGenerator, _jsonSerializer);
                break;
        }

        if (report != null)
        {
            // GetReportName combines the chosen title with the project and tender to give the
            // preview window's name.
            report.DisplayName = Service.GetReportName(name, _project, _tender);
            report.ShowPreview();
        }
    }
}
