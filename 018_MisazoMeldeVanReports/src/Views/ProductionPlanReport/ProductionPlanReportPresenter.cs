/*
 * Builds production plan report previews for one project. When the view is ready, it fills the
 * report list with two entries valued 0 and 1. On preview, it sends a mediator query covering
 * either one plan or all plans, then shows the matching DevExpress report. The constructor hands
 * its two private handlers to the view as a command, so the view drives both steps.
 */
using MediatR;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Reports.Properties;
using Misazo.MeldeVan.Reports.Services;
using Misazo.MeldeVan.Reports.XtraReports.ProductionplanReports;
using Misazo.MeldeVan.Text;
using DevExpress.XtraReports.UI;
using Project = Misazo.MeldeVan.Domain.Entities.Project;

namespace Misazo.MeldeVan.Reports.Views.ProductionPlanReport
{
	public class ProductionPlanReportPresenter : Presenter<IProductionPlanReportView>
	{		
		private readonly Project _project;
		private readonly List<Domain.Entities.ProductionPlan> _plans;
		private readonly Domain.Entities.ProductionPlan _plan;
		private readonly IMediator _mediator;
		private readonly IRichTextControllerFactory _richTextFactory;

		public ProductionPlanReportPresenter(Project project, List<Domain.Entities.ProductionPlan> plans, Domain.Entities.ProductionPlan plan, IProductionPlanReportView view, IMediator mediator, IRichTextControllerFactory richTextFactory) : base(view)
		{
			_project = project;
			_mediator = mediator;
			_richTextFactory = richTextFactory;
			_plans = plans;
			_plan = plan;

			View.WithCommand(new ProductionPlanReportViewCommand(ViewReady, ShowPrintPreviewAsync));
		}

		private void ViewReady()
		{
			// The numeric values here are what ShowPrintPreviewAsync branches on, so changing them
			// requires changing that check too.
			View.Reports = new List<Domain.Custom.ListItem>
			{
				new Domain.Custom.ListItem(Resources.PostConnections, 0),
				new Domain.Custom.ListItem(Resources.PlannedResourcesPerActivity, 1)
			};
		}

		private async Task ShowPrintPreviewAsync()
		{
			// When SelectAll is false, only the plan given to the constructor is reported.
			var planIds = View.SelectAll ? _plans : new List<Domain.Entities.ProductionPlan> { _plan };

			// Value 0 selects post connections, and any other value, including 1, falls to the
			// resources report; a selected item is required before this runs.
			if((int)View.SelectedReport!.Value == 0)
			{
				// The view's FirstRow setting is passed only to the post connections query.
				var report = await _mediator.Send(new GetProductionPlanReport(planIds, View.FirstRow));

				report.PrintDate = View.PrintDate;

				new XrProductionPlanPosts(report, _richTextFactory)
				{
					DisplayName = Service.GetReportName(Resources.PostConnections, _project)
				}.ShowPreview();
			}
			else
			{
				// The resource query takes a read-only form of the plan list, and the project name
				// is set on the result afterwards rather than sent in the request.
				var report = await _mediator.Send(new GetProductionPlanResourceReport(planIds.AsReadonly()));
				report.PrintDate = View.PrintDate;
				report.ProjectName = _project.Name;
				new XrProductionPlanResources(report)
				{
					DisplayName = Service.GetReportName(Resources.PlannedResourcesPerActivity, _project)
				}.ShowPreview();
			}		
		}
	}
}
