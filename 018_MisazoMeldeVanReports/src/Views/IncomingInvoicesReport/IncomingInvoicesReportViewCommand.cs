/*
 * Builds the incoming-invoices command from optional delegates. Each omitted delegate is bound to
 * the matching method of a private empty implementation, so it runs the interface's default body.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Interfaces;

namespace Misazo.MeldeVan.Reports.Views.IncomingInvoicesReport
{
	public class IncomingInvoicesReportViewCommand : IIncomingInvoicesReportViewCommand
	{
		private class DefaultImplementation : IIncomingInvoicesReportViewCommand { }
		private readonly IIncomingInvoicesReportViewCommand _impl = new DefaultImplementation();

		private readonly Func<Task> _viewReadyAsync;
		private readonly Func<Task> _showPrintPreviewAsync;
		private readonly Func<ICustomerList> _getCustomerList;

		public IncomingInvoicesReportViewCommand(
			Func<Task> viewReadyAsync = null,
			Func<Task> showPrintPreviewAsync = null,
			Func<ICustomerList> getCustomerList = null)
		{
			_viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
			_showPrintPreviewAsync = showPrintPreviewAsync ?? _impl.ShowPrintPreviewAsync;
			// IncomingInvoicesReportView reads BindingList from the returned list, so with that
			// view this must not return null.
			_getCustomerList = getCustomerList ?? _impl.GetCustomerList;
		}

		public Task ViewReadyAsync() => _viewReadyAsync();
		public Task ShowPrintPreviewAsync() => _showPrintPreviewAsync();
		public ICustomerList GetCustomerList() => _getCustomerList();
	}
}
