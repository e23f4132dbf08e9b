/*
 * Declares the invoice report commands with defaults that do nothing. HasInvalidPosts reports
 * false by default, so no warning is shown.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Reports.Views.InvoiceReport
{
	[DelegatingContractImplementation]
	public interface IInvoiceReportViewCommand : ICommand
	{
		Task ViewReadyAsync() => Task.CompletedTask;

		Task ShowPrintPreviewAsync() => Task.CompletedTask;

		bool HasInvalidPosts() => false;
	}
}
