/*
 * Declares the callbacks an incoming-invoices report view invokes; each has a default body, so an
 * implementer that omits one gets a completed task or an EmptyCustomerList.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Reports.Views.IncomingInvoicesReport
{
	[DelegatingContractImplementation]
	public interface IIncomingInvoicesReportViewCommand : ICommand
	{
		Task ViewReadyAsync() => Task.CompletedTask;

		Task ShowPrintPreviewAsync() => Task.CompletedTask;
		
		ICustomerList GetCustomerList() => new EmptyCustomerList();
	}
}
