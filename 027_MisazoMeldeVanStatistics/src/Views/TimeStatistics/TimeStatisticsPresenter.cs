/*
 * Drives the time statistics view. It hands the view a command object built from its own methods.
 * When the view reports it is ready, it loads summary time rows and unspecified hours for the
 * project within the view's date range. The rows are relabelled and sorted before they reach the
 * view, and the unspecified hours are kept in a field so that Print reports the same list later.
 * Custom report lookup is limited to the time statistics module and this project.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using MediatR;
using Misazo.MeldeVan.Application.Statistics.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Reports;
using Misazo.MeldeVan.Statistics.Properties;
using InfrastructureResources = Misazo.MeldeVan.Infrastructure.Properties.Resources;

namespace Misazo.MeldeVan.Statistics.Views.TimeStatistics
{
    [Generator.DelegatingContractImplementation]
    public interface ITimeStatisticsViewCommand : ICommand
    {
        /// <summary>
        /// Default bodies make each member a no-op unless an implementation supplies its own.
        /// </summary>
        Task ViewReadyAsync() => Task.CompletedTask;
        void Print() {}
        void ShowHelp(HelpChapters chapter) {}
        Task<List<ICustomReportSource>> GetCustomReportsAsync() => Task.FromResult(new List<ICustomReportSource>());
    }

    public class TimeStatisticsPresenter : Presenter<ITimeStatisticsView>
    {
        private readonly Guid _projectId;
        private readonly IPrint _print;
        private readonly ICustomReportService _customReport;
        private readonly IMediator _mediator;

        /// <summary>
        /// Starts empty, so Print before the first load passes an empty list; it is replaced only
        /// after the second query in ViewReadyAsync completes.
        /// </summary>
        private List<WorkUnit> _unspecifiedHours = new();

        public TimeStatisticsPresenter(
            Guid projectId,
            ITimeStatisticsView view,
            IPrint print,
            ICustomReportService customReport,
            IOnlineHelp help,
            IMediator mediator)
            : base(view)
        {
            _projectId = projectId;
            _print = print;
            _customReport = customReport;
            _mediator = mediator;

            // Delegates are passed in the interface's member order: ready, print, help, reports.
            View.WithCommand(new TimeStatisticsViewCommand(
                ViewReadyAsync,
                Print,
                help.Open,
                GetReportsAsync));
        }

        private async Task ViewReadyAsync()
        {
            // The start date moves to midnight and the end date to 23:59:59 of its day, so whole
            // picked days are covered at both ends; an end value at 14:30 becomes 23:59:59. A
            // missing date stays null.
            var dateFrom1 = View.DateFrom.HasValue
                ? new DateTime(View.DateFrom!.Value.Year, View.DateFrom.Value.Month, View.DateFrom.Value.Day,
                    0, 0, 0)
                : (DateTime?)null;

            var dateTo1 = View.DateTo.HasValue
                ? new DateTime(View.DateTo!.Value.Year, View.DateTo.Value.Month, View.DateTo.Value.Day,
                    23, 59, 59)
                : (DateTime?)null;
            
            //Retrieve initial set of data
            var timeRegistrations = await _mediator.Send(new GetSummaryTimeStatistics(_projectId, dateFrom1, dateTo1,
                InfrastructureResources.UnspecifiedWorkerHours,
                InfrastructureResources.UnspecifiedMachineHours));

            // The queries run one after another; if either throws, the field keeps its previous
            // list.
            var unspecifiedHours = await _mediator.Send(new GetUnspecifiedHours(_projectId, dateFrom1, dateTo1));
            _unspecifiedHours = unspecifiedHours;

            #region Time registration type tweaking

            foreach (var timeStat in timeRegistrations)
            {
                // Only Budget and Addition get localized names; any other type keeps the name from
                // the query.
                timeStat.TypeName = timeStat.Type switch
                {
                    SummaryTimeStatType.Budget => Resources.Budget,
                    SummaryTimeStatType.Addition => Resources.Addition,
                    _ => timeStat.TypeName
                };

                //Missing cost group
                if (timeStat.CostGroupId == null)
                    timeStat.CostGroupName = Resources.CostgroupMissing;
            }
            #endregion

            // false sorts before true, so rows with a cost group come first and rows without one
            // come last, each part ordered by cost group name.
            View.SummaryTimeStatistics = timeRegistrations.OrderBy(p => p.CostGroupId == null)
                .ThenBy(p => p.CostGroupName).ToList();
            // The sum of an empty list is zero.
            View.UnspecifiedHours = _unspecifiedHours.Sum(p => p.Hours);
        }

        private void Print()
        {
            _print.UnspecifiedHours(_unspecifiedHours);
        }

        private Task<List<ICustomReportSource>> GetReportsAsync()
        {
            return _customReport.GetReportsAsync(AppModule.TimeStatistics, c => { c.ProjectId = _projectId; });
        }
    }
}
