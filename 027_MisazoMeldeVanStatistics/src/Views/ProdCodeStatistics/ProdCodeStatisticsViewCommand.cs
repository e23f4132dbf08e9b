/*
 * Implements the view command by forwarding each member to a delegate passed to the constructor.
 * Any delegate left null falls back to the matching member of a nested default implementation.
 */
using Misazo.MeldeVan.Infrastructure.Reporting;

namespace Misazo.MeldeVan.Statistics.Views.ProdCodeStatistics
{
	public class ProdCodeStatisticsViewCommand : IProdCodeStatisticsViewCommand
	{
		private readonly Func<Task> _viewReadyAsync;
		private readonly Func<Task<List<ICustomReportSource>>> _getCustomReportsAsync;
		private readonly Func<Task<string>> _getFilenameAsync;
		/// <summary>
		/// The field initializer runs before the constructor body, so _impl already exists when the
		/// fallbacks are bound.
		/// </summary>
		private readonly IProdCodeStatisticsViewCommand _impl = new DefaultImplementation();
		public ProdCodeStatisticsViewCommand(Func<Task>? viewReadyAsync = default, Func<Task<List<ICustomReportSource>>>? getCustomReportsAsync = default, Func<Task<string>>? getFilenameAsync = default)
		{
			_viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
			_getCustomReportsAsync = getCustomReportsAsync ?? _impl.GetCustomReportsAsync;
			_getFilenameAsync = getFilenameAsync ?? _impl.GetFilenameAsync;
		}

		public Task ViewReadyAsync() => _viewReadyAsync();
		public Task<List<ICustomReportSource>> GetCustomReportsAsync() => _getCustomReportsAsync();
		public Task<string> GetFilenameAsync() => _getFilenameAsync();
		/// <summary>
		/// Declares no members, so its members come from default implementations in the interface,
		/// which the fallbacks call through _impl.
		/// </summary>
		private sealed class DefaultImplementation : IProdCodeStatisticsViewCommand
		{
		}
	}
}
