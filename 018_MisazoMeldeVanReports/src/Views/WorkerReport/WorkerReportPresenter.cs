/*
 * Drives the worker report dialog by handing the view a command routed to its own methods.
 * ViewReady offers a single address list entry, and ShowPrintPreviewAsync fetches the worker
 * report through the mediator and previews it.
 */
using System.Threading.Tasks;
using DevExpress.XtraReports.UI;
using MediatR;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReports.WorkerReports;

namespace Misazo.MeldeVan.Reports.Views.WorkerReport;

public class WorkerReportPresenter : Presenter<IWorkerReportView>
{
    private readonly IMediator _mediator;

    public WorkerReportPresenter(IWorkerReportView view, IMediator mediator)
        : base(view)
    {
        _mediator = mediator;

        view.WithCommand(
            new WorkerReportViewCommand(
                ViewReady,
                ShowPrintPreviewAsync
            )
        );
    }

    private void ViewReady()
    {
        // This is the only entry, and its Value is cast back to the enum below.
        View.Reports =
        [
            new ListItem(Resources.AddressList, ReportNames.WorkerReport.AddressList),
        ];
    }

    private async Task ShowPrintPreviewAsync()
    {
        // Any selection other than the address list does nothing; the preview title comes from the
        // resource string, not from the list entry's label.
        if ((ReportNames.WorkerReport)View.SelectedReport.Value == ReportNames.WorkerReport.AddressList)
        {
            var workerReport = await _mediator.Send(new GetWorkerReport());
            var report = new XrWorkers(workerReport)
            {
                DisplayName = Service.GetReportName(Resources.AddressList)
            };
            report.ShowPreview();
        }
    }
}
