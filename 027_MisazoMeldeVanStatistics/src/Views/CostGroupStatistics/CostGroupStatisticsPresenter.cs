/*
 * Loads a project's cost-group statistics and its wrong-addition statistics through the mediator
 * once the view reports it is ready, then hands both to print callbacks. The constructor gives the
 * view a command object that wires the ready, print, help and custom-report actions to this
 * presenter. The wrong-addition list is kept in a field between loading and printing, so printing
 * it before the view is ready prints an empty list.
 */
using MediatR;
using Misazo.MeldeVan.Application.Reports.Models;
using Misazo.MeldeVan.Application.Statistics.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Reports;
using Misazo.MeldeVan.Statistics.Properties;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Statistics.Views.CostGroupStatistics
{
	public class CostGroupStatisticsPresenter : Presenter<ICostGroupStatisticsView>
	{
		private readonly Guid _projectId;
		private readonly IPrint _print;
		private readonly IMediator _mediator;
		private List<WrongAddition> _wrongAdditionStats;

		public CostGroupStatisticsPresenter(Guid projectId, ICostGroupStatisticsView view, IPrint print, ICustomReportService customReport, IOnlineHelp help, IMediator mediator) : base(view)
		{
			// Starting with an empty list keeps PrintWrongAdditionAsync from passing null when it
			// runs before ViewReadyAsync.
			_wrongAdditionStats = [];
			_projectId = projectId;
			_print = print;
			_mediator = mediator;
			View.WithCommand(new CostGroupStatisticsViewCommand(
				ViewReadyAsync,
				PrintAsync,
				PrintWrongAdditionAsync,
				help.Open,
				() => customReport.GetReportsAsync(AppModule.CostGroups, c => c.ProjectId = projectId)));
		}

		private async Task ViewReadyAsync()
		{
			var reports = await _mediator.Send(new GetCostGroupStatistics(_projectId));
			// Rows without a cost group get the Unspecified resource text as their description so
			// they still show a label.
			reports.FindAll(p => !p.CostGroupId.HasValue).ForEach(p => p.Description = Resources.Unspecified);
			View.CostGroupStats = reports;

			_wrongAdditionStats = await _mediator.Send(new GetWrongAdditionStats(_projectId));
			// The flag is true only when the query returned at least one entry, for example 0
			// entries gives false.
			View.HasWrongAdditions = _wrongAdditionStats.Count > 0;
		}

		/// <summary>
		/// Prints whatever statistics the view currently holds, using the summary type and
		/// hours-only setting chosen on the view.
		/// </summary>
		private Task PrintAsync() => _print.CostGroupStatisticsAsync(View.CostGroupStats, _projectId, View.SummaryType, View.OnlyHours);
		private Task PrintWrongAdditionAsync() => _print.WrongAdditionAsync(_wrongAdditionStats, _projectId);
	}
}
