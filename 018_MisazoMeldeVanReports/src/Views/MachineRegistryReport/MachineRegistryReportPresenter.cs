/*
 * Gives the machine register dialog its report list and turns the selected entry into a preview.
 * The view's command calls ViewReady to fill the list, and later calls ShowPrintPreviewAsync to
 * query machine data through the mediator.
 */
using System.Threading.Tasks;
using DevExpress.XtraReports.UI;
using MediatR;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReports.MachineRegistryReports;

namespace Misazo.MeldeVan.Reports.Views.MachineRegistryReport;

public class MachineRegistryReportPresenter : Presenter<IMachineRegistryReportView>
{
	private readonly IMediator _mediator;

	public MachineRegistryReportPresenter(IMachineRegistryReportView view, IMediator mediator) : base(view)
	{
		_mediator = mediator;
		View.WithCommand(new MachineRegistryReportViewCommand(ViewReady, ShowPrintPreviewAsync));
	}

	private void ViewReady()
	{
		View.Reports =
		[
			new ListItem(Resources.MachineList, ReportNames.MachineRegistryReports.Machinelist)
		];
	}

	private async Task ShowPrintPreviewAsync()
	{
		switch (View.SelectedReport.Value)
		{
			case ReportNames.MachineRegistryReports.Machinelist:
				var machineReport = await _mediator.Send(new Application.Reports.Query.GetMachineReport());
				// The print date flag is read from the view after the query returns and set on the
				// report model before the report is built from it.
				machineReport.PrintDate = View.PrintDate;
				new XtraReportMachineList(machineReport) { DisplayName = Service.GetReportName(Resources.MachineList) }
					.ShowPreview();
				break;
		}
	}
}
