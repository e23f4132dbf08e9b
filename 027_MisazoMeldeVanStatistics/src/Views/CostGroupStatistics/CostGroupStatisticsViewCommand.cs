/*
 * Command object for the cost group statistics view, built from optional delegates. Each member
 * calls the delegate passed to the constructor, or, when none was passed, the interface's own
 * default member, reached through a private empty class. Callers can therefore supply only the
 * actions they need.
 */
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Statistics.Views.CostGroupStatistics
{
    public class CostGroupStatisticsViewCommand : ICostGroupStatisticsViewCommand
    {
        private class DefaultImplementation : ICostGroupStatisticsViewCommand { }
        /// <summary>
        /// The field is typed as the interface, which is what makes the default interface members
        /// callable; the empty class adds no behaviour of its own.
        /// </summary>
        private readonly ICostGroupStatisticsViewCommand _impl = new DefaultImplementation();

        private readonly Func<Task> _viewReadyAsync;
        private readonly Func<Task> _printAsync;
        private readonly Func<Task> _printWrongAdditionAsync;
        private readonly Action<HelpChapters> _showHelp;
        private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;

        public CostGroupStatisticsViewCommand(
            Func<Task> viewReadyAsync = null,
            Func<Task> printAsync = null,
            Func<Task> printWrongAdditionAsync = null,
            Action<HelpChapters> showHelp = null,
            Func<Task<List<ICustomReportSource>>> getCustomReportsAsync = null)
        {
            // Missing delegates are bound to _impl's members once here, so the forwarding members
            // below never check for null.
            _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
            _printAsync = printAsync ?? _impl.PrintAsync;
            _printWrongAdditionAsync = printWrongAdditionAsync ?? _impl.PrintWrongAdditionAsync;
            _showHelp = showHelp ?? _impl.ShowHelp;
            _getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
        }

        public Task ViewReadyAsync() => _viewReadyAsync();
        public Task PrintAsync() => _printAsync();
        public Task PrintWrongAdditionAsync() => _printWrongAdditionAsync();
        public void ShowHelp(HelpChapters chapter) => _showHelp(chapter);
        public Task<List<ICustomReportSource>> GetCustomReportsAsync() => _getCustomReportsAsync();
    }
}
