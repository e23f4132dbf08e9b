/*
 * Offers resource statistics reports for one project and shows the chosen one in a print preview.
 * ViewReadyAsync builds the report list, adding the subresource entry only when the cached default
 * project settings enable resource calculation. ShowPrintPreviewAsync builds one shared stats
 * request from the show mode and the print date option. It then adjusts the request for the
 * selected report, sends it through the mediator and wraps the result in the matching report
 * class. The project is loaded only after a report exists, and only to name the preview.
 */
using MediatR;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Reports.Constants;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReports.ResourceStatisticsReports;
using DevExpress.XtraReports.UI;

namespace Misazo.MeldeVan.Reports.Views.ResourceStatisticsReport
{
	public class ResourceStatisticsReportPresenter : Presenter<IResourceStatisticsReportView>
	{
		private readonly Guid _projectId;
		private readonly List<StatResource> _resources;
		private readonly StatisticShowMode _showMode;
		private readonly IMediator _mediator;

		public ResourceStatisticsReportPresenter(Guid projectId, List<StatResource> resources, StatisticShowMode showMode, IResourceStatisticsReportView view, IMediator mediator) : base(view)
		{
			_projectId = projectId;
			_resources = resources;
			_showMode = showMode;
			_mediator = mediator;

			View.WithCommand(new ResourceStatisticsReportViewCommand(ViewReadyAsync, ShowPrintPreviewAsync));
		}

		private async Task ViewReadyAsync()
		{
			var projectSettings = await _mediator.Send(new GetCachedDefaultProjectSettings());

			var reports = new List<ListItem>
			{
				new ListItem(Resources.OverviewOfResources, ReportNames.ResourceStatisticsReports.OversiktOverRessurserMedKostnadOgDB),
			};

			// Missing settings count as disabled calculation, so the subresource report is left
			// out of the list.
			if(projectSettings != null && projectSettings.CalculateResources)
			{
				reports.Add(new ListItem(Resources.OverviewOfSubresources, ReportNames.ResourceStatisticsReports.OverviewOfSubresources));
			}
			reports.Add(new ListItem(Resources.CalculatedCosts, ReportNames.ResourceStatisticsReports.KalkulerteKostnader));
			reports.Add(new ListItem(Resources.CalculatedResources, ReportNames.ResourceStatisticsReports.KalkulerteRessursforbruk));
			reports.Add(new ListItem(Resources.ResourceConsumption, ReportNames.ResourceStatisticsReports.RessursforbrukKakulertVsForbrukt));
			reports.Add(new ListItem(Resources.EconomicStatusPerResGroup, ReportNames.ResourceStatisticsReports.OkonomiskStatusPrRessursgruppe));

			View.Reports = reports;
		}

		private async Task ShowPrintPreviewAsync()
		{
			XtraReport? report = null;

			var selectedReport = View.SelectedReport;

			// Own and Subcontractor are each true only in their own mode, so with Subcontractors
			// the request has Own false and Subcontractor true. Any other mode leaves both flags
			// false and uses the all resources subtitle.
			var req = new GetResourceStatsReport(_projectId)
			{
				Own = _showMode == StatisticShowMode.Own,
				Subcontractor = _showMode == StatisticShowMode.Subcontractors,
				PrintDate = View.PrintDate,
				SubTitle = _showMode switch
				{
					StatisticShowMode.Own => Resources.OnlyOwnResources,
					StatisticShowMode.Subcontractors => Resources.OnlySubcontractorResources,
					_ => Resources.AllResources,
				},
			};

			// The list value is cast back to the report enum, so a selection must exist. A value
			// with no matching case leaves report null, and then no preview is shown.
			switch ((ReportNames.ResourceStatisticsReports)selectedReport!.Value)
			{
				case ReportNames.ResourceStatisticsReports.OversiktOverRessurserMedKostnadOgDB:
					{
						var res = await _mediator.Send(req);
						report = new XrOverviewOfResources(res);
					}
					break;
				case ReportNames.ResourceStatisticsReports.OverviewOfSubresources:
					{
						// Subresources use a separate query that takes only the project id and
						// print date, so the show mode and subtitle do not apply.
						var res = await _mediator.Send(new GetSubResourceStatsReport(_projectId, View.PrintDate));
						report = new XrOverviewOfSubresources(res);
					}
					break;
				case ReportNames.ResourceStatisticsReports.KalkulerteRessursforbruk:
					{
						// Only the calculated resource consumption report asks for budget figures,
						// and it does not restrict the request to the presenter's resources.
						req.IncludeBudget = true;

						var res = await _mediator.Send(req);

						report = new XrCalculatedResourceConsumption(res);
					}
					break;
				case ReportNames.ResourceStatisticsReports.KalkulerteKostnader:
					// The three cost and consumption reports restrict the shared request to the
					// resources given to the presenter before it is sent.
					req.StatResources = _resources;
					{
						var res = await _mediator.Send(req);

						report = new XrCalculatedCosts(res);
					}
					break;
				case ReportNames.ResourceStatisticsReports.RessursforbrukKakulertVsForbrukt:
					req.StatResources = _resources;

					{
						var res = await _mediator.Send(req);

						report = new XrCalculatedVsConsumption(res);
					}
					break;

				case ReportNames.ResourceStatisticsReports.OkonomiskStatusPrRessursgruppe:
					req.StatResources = _resources;
					{
						var res = await _mediator.Send(req);

						report = new XrEconomicStatusPerResGroup(res);
					}
					break;
			}

			if (report != null)
			{
				var project = await _mediator.Send(new GetProjectById(_projectId));

				// The preview name is built from the selected item's display text, so it follows
				// the localized list caption.
				report.DisplayName = Service.GetReportName(selectedReport.Text, project);
				report.ShowPreview();
			}
		}
	}
}
