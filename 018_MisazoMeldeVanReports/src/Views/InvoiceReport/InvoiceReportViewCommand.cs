/*
 * Adapts three delegates to IInvoiceReportViewCommand, and each public method just calls its
 * stored delegate. When a constructor argument is null, it is replaced by the matching method of
 * the nested DefaultImplementation. That class declares no members, so the fallback calls reach
 * the interface's own default bodies.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Reports.Views.InvoiceReport
{
	public class InvoiceReportViewCommand : IInvoiceReportViewCommand
	{
		private readonly Func<Task> _viewReadyAsync;

		private readonly Func<Task> _showPrintPreviewAsync;

		private readonly Func<bool> _hasInvalidPosts;

        /// <summary>
        /// Field initialisers run before the constructor body, so _impl already exists when the
        /// null-coalescing fallbacks bind to it.
        /// </summary>
        private readonly IInvoiceReportViewCommand _impl = new DefaultImplementation();

        public InvoiceReportViewCommand(
            Func<Task> viewReadyAsync = null, 
            Func<Task> showPrintPreviewAsync = null,
            Func<bool> hasInvalidPosts = null)
		{
			_viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
			_showPrintPreviewAsync = showPrintPreviewAsync ?? _impl.ShowPrintPreviewAsync;
			_hasInvalidPosts = hasInvalidPosts ?? _impl.HasInvalidPosts;
		}

		public Task ViewReadyAsync() => _viewReadyAsync();

		public Task ShowPrintPreviewAsync() => _showPrintPreviewAsync();

		public bool HasInvalidPosts() => _hasInvalidPosts();

		private class DefaultImplementation : IInvoiceReportViewCommand
		{
		}
	}
}
