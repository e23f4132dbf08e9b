/*
 * Adapts two optional delegates to the resource statistics command interface. Any delegate left
 * null falls back to the interface's default member through an empty nested implementation.
 */
using System;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Reports.Views.ResourceStatisticsReport
{
	public class ResourceStatisticsReportViewCommand : IResourceStatisticsReportViewCommand
	{
		private readonly Func<Task> _viewReadyAsync;
		private readonly Func<Task> _showPrintPreviewAsync;
		private readonly IResourceStatisticsReportViewCommand _impl = new DefaultImplementation();

		public ResourceStatisticsReportViewCommand(Func<Task>? viewReadyAsync = null, Func<Task>? showPrintPreviewAsync = null)
		{
			// The _impl field initializer runs before the constructor body, so its members are
			// already available to bind as fallbacks here.
			_viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
			_showPrintPreviewAsync = showPrintPreviewAsync ?? _impl.ShowPrintPreviewAsync;
		}

		public Task ViewReadyAsync() => _viewReadyAsync();
		public Task ShowPrintPreviewAsync() => _showPrintPreviewAsync();
		private class DefaultImplementation : IResourceStatisticsReportViewCommand
		{
		}
	}
}
