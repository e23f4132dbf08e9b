/*
 * Lists the commands the cost-group statistics view can raise. Each has a default body that does
 * nothing or returns an empty report list, so an implementer overrides only the ones it handles.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Statistics.Views.CostGroupStatistics
{
    [DelegatingContractImplementation]
    public interface ICostGroupStatisticsViewCommand : ICommand
    {
        Task ViewReadyAsync() => Task.CompletedTask;
        Task PrintAsync() => Task.CompletedTask;
        Task PrintWrongAdditionAsync() => Task.CompletedTask;
        void ShowHelp(HelpChapters chapter) { }

        Task<List<ICustomReportSource>> GetCustomReportsAsync() => Task.FromResult(new List<ICustomReportSource>());
    }
}
