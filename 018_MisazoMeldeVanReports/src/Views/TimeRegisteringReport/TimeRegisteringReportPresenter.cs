/*
 * Drives the time registering report dialog. It keeps the timework list and optional period given
 * at construction, and hands the view a command whose ready and preview calls route back to its
 * private methods. ViewReady fills the view's report list. ShowPrintPreviewAsync reads the
 * selected entry and print options from the view, builds one GetTimeworkReport query, sets filter
 * flags for that report, sends the query through the mediator and wraps the result in the matching
 * report class. The list must be filled before a preview is requested, because the selection comes
 * from it.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using DevExpress.XtraReports.UI;
using MediatR;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReports.TimeRegistryReports;
using Timework = Misazo.MeldeVan.Domain.Entities.Timework;

namespace Misazo.MeldeVan.Reports.Views.TimeRegisteringReport;

public class TimeRegisteringReportPresenter : Presenter<ITimeRegisteringReportView>
{
    /// <summary>
    /// Timework rows passed into every query; the same list instance is reused for each preview.
    /// </summary>
    private readonly List<Timework> _timeworks;
    private readonly DateTime? _from;
    private readonly DateTime? _to;
    private readonly IMediator _mediator;

    public TimeRegisteringReportPresenter(
        List<Timework> timeworks,
        DateTime? from,
        DateTime? to,
        ITimeRegisteringReportView view,
        IMediator mediator) : base(view)
    {
        _timeworks = timeworks;
        _from = from;
        _to = to;
        _mediator = mediator;

        // Registers the command so the view's ready and preview calls reach the private methods
        // below, replacing the command the view was constructed with.
        view.WithCommand(
            new TimeRegisteringReportViewCommand(
                ViewReady,
                ShowPrintPreviewAsync));
    }

    private void ViewReady()
    {
        // Each entry pairs a localized label with a report enum value, and ShowPrintPreviewAsync
        // casts the selected entry's Value back to that enum to choose the report.
        View.Reports =
        [
            new ListItem(Resources.TimelistWorkerPerWeek, ReportNames.TimeRegistrationReports.TimelistWorkerWeek),
            new ListItem(Resources.TimelistWorkerPerMonth, ReportNames.TimeRegistrationReports.TimelistWorkerMonth),
            new ListItem(Resources.TimelistMachinePerWeek, ReportNames.TimeRegistrationReports.TimelistMachineWeek),
            new ListItem(Resources.TimelistMachinePerMonth, ReportNames.TimeRegistrationReports.TimelistMachineMonth),
            new ListItem(Resources.PunchList, ReportNames.TimeRegistrationReports.Punsjeliste),
            new ListItem(Resources.TimeConsumption, ReportNames.TimeRegistrationReports.Timeforbruk),
            new ListItem(Resources.PunchListPerProject, ReportNames.TimeRegistrationReports.PunsjelistePrProsjekt),
            new ListItem(Resources.PunchListWorkerPerProject, ReportNames.TimeRegistrationReports.PunsjelisteAnsattPrProsjekt),
        ];
    }

    private async Task ShowPrintPreviewAsync()
    {
        XtraReport report = null;
        var listItem = View.SelectedReport;
        // A fresh query is built on each call, so flags set for one report never carry into the
        // next preview; all reports share the print options and period.
        GetTimeworkReport query = new(_timeworks)
        {
            PrintDate = View.PrintDate,
            PrintFeeCodeSummary = View.PrintFeeCodeSummary,
            From = _from,
            To = _to
        };
        // Only the listed enum values produce a report; any other value leaves report null and the
        // method ends without a preview.
        switch ((ReportNames.TimeRegistrationReports)listItem.Value)
        {
            case ReportNames.TimeRegistrationReports.TimelistWorkerWeek:
                query.OnlyWorkers = true;
                report = new XrTimeworkByPeriod(await _mediator.Send(query)); // by week
                break;

            case ReportNames.TimeRegistrationReports.TimelistMachineWeek:
                query.OnlyMachines = true;
                report = new XrTimeworkByPeriod(await _mediator.Send(query)); // by week
                break;

            // Month variants set ByMonth on top of the same filter as their week counterparts and
            // use the same report class.
            case ReportNames.TimeRegistrationReports.TimelistWorkerMonth:
                query.OnlyWorkers = true;
                query.ByMonth = true;
                report = new XrTimeworkByPeriod(await _mediator.Send(query));
                break;

            case ReportNames.TimeRegistrationReports.TimelistMachineMonth:
                query.OnlyMachines = true;
                query.ByMonth = true;
                report = new XrTimeworkByPeriod(await _mediator.Send(query));
                break;

            case ReportNames.TimeRegistrationReports.Punsjeliste:
                query.OnlyWorkers = true;
                report = new XrPunchList(await _mediator.Send(query));
                break;

            case ReportNames.TimeRegistrationReports.Timeforbruk:
                report = new XrTimeConsumption(await _mediator.Send(query));
                break;

            case ReportNames.TimeRegistrationReports.PunsjelistePrProsjekt:
                report = new XrPunchListPerProject(await _mediator.Send(query));
                break;

            // Uses the same report class as the per project punch list and differs from it only by
            // setting ByOwner.
            case ReportNames.TimeRegistrationReports.PunsjelisteAnsattPrProsjekt:
                query.ByOwner = true;
                report = new XrPunchListPerProject(await _mediator.Send(query));
                break;
        }

        if (report is not null)
        {
            // The preview title is derived from the list entry's label, so changing that resource
            // also changes the title.
            report.DisplayName = Service.GetReportName(listItem.Text);
            report.ShowPreview();
        }
    }
}
