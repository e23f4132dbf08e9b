/*
 * Builds and previews invoice reports for one project. When the view is ready, it sets the view's
 * flags and fills the report list with the choices that suit the current invoice's type. When a
 * preview is requested, it fills an OutgoingInvoiceReport model through a MediatR query, builds
 * the XtraReport class for the chosen entry, and merges it with optional printed documents and
 * measurement reports before showing it. The project, invoice, invoice list and timework data are
 * fixed at construction, while print options are read from the view at preview time. The view
 * reaches the presenter only through the command object passed in the constructor, and the report
 * list is filled only by ViewReadyAsync.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.Models;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReports.InvoiceReports;
using MeasurementReport = Misazo.MeldeVan.Application.Reports.Models.MeasurementReport;
using Misazo.MeldeVan.Reports.XtraReports.Measurement;
using Misazo.MeldeVan.Reports.XtraReports.TimeRegistryReports;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Application.Docs.Query;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain.Custom;
using MediatR;
using Project = Misazo.MeldeVan.Domain.Entities.Project;
using OutgoingInvoice = Misazo.MeldeVan.Domain.Entities.OutgoingInvoice;
using Timework = Misazo.MeldeVan.Domain.Entities.Timework;

namespace Misazo.MeldeVan.Reports.Views.InvoiceReport
{
    /// <summary>
    /// Presenter behind the invoice report dialog, driven by three callbacks handed to the view.
    /// </summary>
    public class InvoiceReportPresenter : Presenter<IInvoiceReportView>
    {
        private readonly Project _project;
        private readonly OutgoingInvoice _invoice;
        /// <summary>
        /// Invoices for the overview reports; these reports filter and pass this list without a
        /// null check.
        /// </summary>
        private readonly List<OutgoingInvoice> _invoices;
        /// <summary>
        /// May be null, in which case the combined addition note and time report gets no time
        /// section.
        /// </summary>
        private readonly List<Timework> _timeworks;
        /// <summary>
        /// Together with _to, bounds the period passed to the timework report query.
        /// </summary>
        private readonly DateTime? _from;
        private readonly DateTime? _to;
        private readonly IMediator _mediator;
        private readonly IUser _user;
        private readonly IRichTextControllerFactory _richTextFactory;

        /// <summary>
        /// Sets the view's invoice-number flag from withNr before wiring the command, so the view
        /// shows that choice as its starting value.
        /// </summary>
        public InvoiceReportPresenter(Project project, OutgoingInvoice invoice, List<OutgoingInvoice> invoices, List<Timework> timeworks, DateTime? from, DateTime? to, bool withNr,
            IInvoiceReportView view, IMediator mediator, IUser user, IRichTextControllerFactory richTextFactory) : base(view)
        {
            _project = project;
            _mediator = mediator;
            _invoice = invoice;
            _invoices = invoices;
            _timeworks = timeworks;
            _from = from;
            _to = to;
            _user = user;
            _richTextFactory = richTextFactory;
            View.WithInvoiceNr = withNr;
            View.WithCommand(new InvoiceReportViewCommand(
                ViewReadyAsync,
                ShowPrintPreviewAsync,
                HasInvalidPosts
                ));
        }

        /// <summary>
        /// Sets the view's flags and its report list, then publishes that list through
        /// View.Reports.
        /// </summary>
        private async Task ViewReadyAsync()
        {
            // Without an invoice, the printed-document, measurement and connection flags keep the
            // view's own values, and no report entries are added.
            if (_invoice != null)
            {
                View.HasIsPrintedDocs = await _mediator.Send(new HasPrintedDocuments(_invoice.Id));
                View.HasMeasurements = await _mediator.Send(new HasMeasurements(_invoice.Id));
                View.IsConnectedProject = _project.GeminiConnectedProjectStatus != Domain.Enums.GeminiConnectedProjectStatus.NotConnected;
            }

            // The chapter tree is queried with a null second argument, and its level count becomes
            // View.MaxLevel.
            var tree = await _mediator.Send(new GetChapterTree(_project.Id, null));
            View.MaxLevel = tree.GetLevelCount();

            var items = new List<ListItem>();
            if (_invoice != null)
            {
                // Change-note invoices (Endringsmelding) get four addition-note reports. Every
                // other invoice type gets the six repayment-note variants.
                if (_invoice.OutgoingInvoiceType == OutgoingInvoiceType.Endringsmelding)
                {
                    items.Add(new ListItem(Resources.AdditionalNote, ReportNames.InvoiceReport.Tilleggsnota));
                    items.Add(new ListItem(Resources.AdditionalNoteAndTimeReport, ReportNames.InvoiceReport.TilleggsnotaMedTimeRapport));
                    items.Add(new ListItem(Resources.TNoteOverviewPerChange, ReportNames.InvoiceReport.OversiktPrEndringsmelding));
                    items.Add(new ListItem(Resources.TNoteOverviewPerTNote, ReportNames.InvoiceReport.OversiktPrTnota));
                }
                else
                {
                    items.Add(new ListItem(Resources.RepaymentNoteUnderlying, ReportNames.InvoiceReport.AvdragsnotaLiggende));
                    items.Add(new ListItem(Resources.RepaymentNoteOnlyChapterSums, ReportNames.InvoiceReport.AvdragsnotaLiggendeMedKunKapittelsummer));
                    items.Add(new ListItem(Resources.RepaymentNoteAndChapterSums, ReportNames.InvoiceReport.AvdragsnotaMedKapittelsummer));
                    items.Add(new ListItem(Resources.RepaymentNotePortrait, ReportNames.InvoiceReport.AvdragsnotaStaende));
                    items.Add(new ListItem(Resources.RepaymentNoteSimple, ReportNames.InvoiceReport.AvdragsnotaEnkel));
                    items.Add(new ListItem(Resources.RepaymentNoteOverview, ReportNames.InvoiceReport.Avdragsnotaoversikt));
                }

                // Both invoice kinds also get internal notes and the invoice overview.
                items.Add(new ListItem(Resources.InternalNotes, ReportNames.InvoiceReport.InterneMerknader));
                items.Add(new ListItem(Resources.InvoiceOverview, ReportNames.InvoiceReport.Fakturaoversikt));
            }

            // Stays empty when there is no invoice, so no report can be selected.
            View.Reports = items;
        }

        /// <summary>
        /// Fills the model for the selected report, builds the matching report, and previews it
        /// merged with any requested attachments. Returns early when nothing is selected.
        /// </summary>
        private async Task ShowPrintPreviewAsync()
        {
            DevExpress.XtraReports.UI.XtraReport xr = null;

            if (View.SelectedReport == null)
            {
                return;
            }

            // The list item's value holds the ReportNames.InvoiceReport member set in
            // ViewReadyAsync.
            var type = (ReportNames.InvoiceReport)View.SelectedReport.Value;
            var model = new OutgoingInvoiceReport
            {
                PrintDate = View.PrintDate,
                PrintNr = View.WithInvoiceNr,
                GroupByChapterLevel = View.GroupBy,
                WithResume = View.WithResume,
                ShowPreviousPeriod = View.ShowPreviousPeriod
            };

            // User info goes into the query only when the view asks for it. A null _user also
            // yields null.
            var userId = View.WithUserInfo ? _user?.Id : null;
            // For the five repayment-note layouts, the invoice's period amount is checked against
            // the sum of its items' PeriodPostPrice. A gap over 1 shows an error, but the report
            // is still built. For example, 1000 against 998.5 gives 1.5 and shows the error, while
            // 1000 against 999.2 gives 0.8 and passes. These layouts are only listed when an
            // invoice exists.
            if (type is ReportNames.InvoiceReport.AvdragsnotaLiggende or ReportNames.InvoiceReport.AvdragsnotaLiggendeMedKunKapittelsummer
                    or ReportNames.InvoiceReport.AvdragsnotaMedKapittelsummer or ReportNames.InvoiceReport.AvdragsnotaStaende
                    or ReportNames.InvoiceReport.AvdragsnotaEnkel)
            {
                if (Math.Abs(_invoice.PeriodAmount - _invoice.OutgoingInvoiceItem.Sum(c => c.PeriodPostPrice)) > 1)
                {
                    View.ShowError(Resources.IncorrectInvoiceData);
                }
            }

            // Each case sends FillOutgoingInvoiceReport with its own options, which fills the
            // shared model in place, then wraps that model in the layout for the chosen report.
            switch (type)
            {
                case ReportNames.InvoiceReport.AvdragsnotaLiggende:
                    await _mediator.Send(new FillOutgoingInvoiceReport(model, _invoice, _project.Id)
                    {
                        OnlyIsPrinted = true,
                        OnlyWithQuantities = View.PrintInvoiced,
                        UserId = userId
                    });
                    xr = new XtraReportAvdragsnotaLiggende(model);
                    break;
                case ReportNames.InvoiceReport.AvdragsnotaLiggendeMedKunKapittelsummer:
                    // The chapter-sums layout groups at chapter level 1 when the view gives no
                    // grouping level.
                    model.GroupByChapterLevel = model.GroupByChapterLevel ?? 1;
                    await _mediator.Send(new FillOutgoingInvoiceReport(model, _invoice, _project.Id)
                    {
                        OnlyIsPrinted = true,
                        UserId = userId
                    });
                    xr = new XrInvoiceChapterSums(model);
                    break;
                case ReportNames.InvoiceReport.AvdragsnotaMedKapittelsummer:
                    // Sends the query without extra options, unlike the other repayment notes.
                    await _mediator.Send(new FillOutgoingInvoiceReport(model, _invoice, _project.Id));
                    xr = new XtraReportAvdragsnotaMedKapittelsummer(model);
                    break;
                case ReportNames.InvoiceReport.AvdragsnotaStaende:
                    await _mediator.Send(new FillOutgoingInvoiceReport(model, _invoice, _project.Id)
                    {
                        OnlyIsPrinted = true,
                        DescriptionRtf = true,
                        UserId = userId
                    });
                    xr = new XtraReportAvdragsnotaStaende(model);
                    break;
                case ReportNames.InvoiceReport.AvdragsnotaEnkel:
                    await _mediator.Send(new FillOutgoingInvoiceReport(model, _invoice, _project.Id)
                    {
                        OnlyIsPrinted = true,
                        OnlyWithQuantities = View.PrintInvoiced,
                        UserId = userId
                    });
                    xr = new XtraReportAvdragsnotaEnkel(model);
                    break;
                case ReportNames.InvoiceReport.Avdragsnotaoversikt:
                    // The repayment overview skips item rows and lists only invoices that are not
                    // change notes.
                    await _mediator.Send(new FillOutgoingInvoiceReport(model, _invoice, _project.Id)
                    {
                        SkipItems = true,
                        Invoices = _invoices.Where(p => p.OutgoingInvoiceType != OutgoingInvoiceType.Endringsmelding).ToList<IReadonlyOutgoingInvoice>()
                    });
                    xr = new XtraReportAvdragsnotaoversikt(model);
                    break;
                case ReportNames.InvoiceReport.Fakturaoversikt:
                    // The invoice overview lists every invoice. ExcludeSimpleAdditions is always
                    // set, while WithSimpleAdditions follows the view.
                    model.ExcludeSimpleAdditions = true;
                    model.WithSimpleAdditions = View.WithSimpleAdditions;
                    await _mediator.Send(new FillOutgoingInvoiceReport(model, _invoice, _project.Id)
                    {
                        SkipItems = true,
                        Invoices = _invoices.ToList<IReadonlyOutgoingInvoice>()
                    });
                    xr = new XtraReportFakturaoversikt(model);
                    break;
                case ReportNames.InvoiceReport.Tilleggsnota:
                    await _mediator.Send(new FillOutgoingInvoiceReport(model, _invoice, _project.Id)
                    {
                        AdditionData = true,
                        OnlyWithQuantities = View.PrintInvoiced,
                        UserId = userId
                    });
                    xr = new XtraReportTilleggsnota(model);
                    break;
                // Uses the same addition-note layout as Tilleggsnota and then appends a timework
                // section.
                case ReportNames.InvoiceReport.TilleggsnotaMedTimeRapport:
                    await _mediator.Send(new FillOutgoingInvoiceReport(model, _invoice, _project.Id)
                    {
                        AdditionData = true,
                        OnlyWithQuantities = View.PrintInvoiced,
                        UserId = userId
                    });
                    xr = new XtraReportTilleggsnota(model);
                    if (_timeworks != null)
                    {
                        // The detail band breaks the page before itself, so the time report starts
                        // on a new page after the note.
                        var rb = new DevExpress.XtraReports.UI.DetailReportBand
                        {
                            PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBand
                        };

                        var band = new DevExpress.XtraReports.UI.DetailBand();
                        // The subreport width is also sent to the query as ContainerWidth, so the
                        // timework data is built for 1069 units.
                        var container = new DevExpress.XtraReports.UI.XRSubreport
                        {
                            WidthF = 1069
                        };

                        rb.Bands.Add(band);
                        band.Controls.Add(container);

                        var q = new GetTimeworkReport(_timeworks)
                        {
                            From = _from,
                            To = _to,
                            Printed = true,
                            ContainerWidth = container.WidthF,

                        };

                        var data = await _mediator.Send(q);
                        var xrt = new XrTimeworkHours(data);
                        container.ReportSource = xrt;

                        // Adding the band to the note report makes the time report part of the
                        // same document rather than a separate merged report.
                        xr.Bands.Add(rb);
                    }

                    break;
                case ReportNames.InvoiceReport.OversiktPrEndringsmelding:
                    // Both per-change overviews collect the ids of all change-note invoices and
                    // send the same options. Only the layout class differs.
                    var tnotesE = _invoices.Where(p => p.OutgoingInvoiceType == OutgoingInvoiceType.Endringsmelding).Select(c => c.Id).ToArray();
                    await _mediator.Send(new FillOutgoingInvoiceReport(model, _invoice, _project.Id)
                    {
                        AdditionData = true,
                        InvoiceData = true,
                        OutgoingInvoiceIds = tnotesE
                    });
                    xr = new XtraReportOversiktPrEndringsmelding(model);
                    break;
                case ReportNames.InvoiceReport.OversiktPrTnota:
                    var tnotes = _invoices.Where(p => p.OutgoingInvoiceType == OutgoingInvoiceType.Endringsmelding).Select(c => c.Id).ToArray();
                    await _mediator.Send(new FillOutgoingInvoiceReport(model, _invoice, _project.Id)
                    {
                        AdditionData = true,
                        InvoiceData = true,
                        OutgoingInvoiceIds = tnotes
                    });
                    xr = new XtraReportOversiktPrTNota(model);
                    break;
                // Internal notes ask only for items that carry notes.
                case ReportNames.InvoiceReport.InterneMerknader:
                    await _mediator.Send(new FillOutgoingInvoiceReport(model, _invoice, _project.Id)
                    {
                        OnlyWithNotes = true
                    });
                    xr = new XtraReportInterneMerknader(model);
                    break;
            }

            // xr stays null when the selected value matches no case, and then nothing is shown.
            if (xr != null)
            {
                // The four overview reports cover several invoices and are named from the project
                // alone. All other reports also take the current invoice into their name.
                var name = type is ReportNames.InvoiceReport.Avdragsnotaoversikt
                    or ReportNames.InvoiceReport.Fakturaoversikt
                    or ReportNames.InvoiceReport.OversiktPrEndringsmelding
                    or ReportNames.InvoiceReport.OversiktPrTnota 
                    ? Service.GetReportName(View.SelectedReport.Text, _project) : Service.GetReportName(View.SelectedReport.Text, _project, _invoice);

                // The merged report is disposed when the block ends, after Show has returned.
                using (var merged = new MergedReport { Name = name })
                {
                    await merged.AddReportAsync(xr);

                    // Printed documents attached to the current invoice are appended as PDFs after
                    // the main report.
                    if (View.WithDocs)
                    {
                        var list = await _mediator.Send(new GetPrintedDocuments(_invoice.Id));
                        await merged.AddPdfsAsync(list);
                    }

                    if (View.WithMeasurements)
                    {
                        // With measurement documents, each measurement item gets its own
                        // XrMeasurement, followed by that item's document files. The items are
                        // copied first because mr.Items is replaced by a one-item list on each
                        // pass. For example, three items give three measurement pages, each
                        // followed by its PDFs.
                        if (View.MwithDocs)
                        {
                            var mr = await GetMeasurementReportAsync();
                            var items = mr.Items.ToList();
                            foreach (var item in items)
                            {
                                mr.Items = new List<Application.Reports.Models.MeasurementItem>(1) { item };
                                await merged.AddReportAsync(new XrMeasurement(mr, _richTextFactory));
                                var list = await _mediator.Send(new GetDocumentFiles(item.DocumentKeys, DocumentType.Measurement));
                                await merged.AddPdfsAsync(list);
                            }
                        }
                        else
                        {
                            // Without documents, a single measurement report covers all items.
                            var mr = await GetMeasurementReportAsync();
                            await merged.AddReportAsync(new XrMeasurement(mr, _richTextFactory));
                        }
                    }

                    // Show returns false on failure, and the merged report's ErrorMsg is then
                    // shown as a warning.
                    if (!merged.Show())
                    {
                        View.ShowWarning(merged.ErrorMsg);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the measurement query from the view's measurement options. RTF descriptions,
        /// pictures and quantity calculation are always on. Each call sends a new query, and it
        /// needs a current invoice for its id.
        /// </summary>
        private Task<MeasurementReport> GetMeasurementReportAsync()
        {
            return _mediator.Send(new GetMeasurementReport(_project.Id)
            {
                PrintOnlyFirstRow = View.MfirstLine,
                OutgoingInvoiceId = _invoice.Id,
                PrintDocumentList = View.MprintDocs,
                PrintDocuments = View.MwithDocs,
                DescriptionRtf = true,
                ObjectName = View.MwithObjects,
                WithPictures = true,
                CalculateQuantities = true
            });
        }

        /// <summary>
        /// Reports whether any invoice item has a budget with neither a chapter id nor a
        /// SequenceNr1. Items without a budget are ignored, and the result is false when there is
        /// no invoice.
        /// </summary>
        private bool HasInvalidPosts()
        {
            if (_invoice != null)
            {
                return _invoice.OutgoingInvoiceItem
                    .Any(p => p.Budget != null && p.Budget.PostnrChapterId == null && string.IsNullOrEmpty(p.Budget.SequenceNr1));
            }
            return false;
        }
    }
}
