/*
 * Defines the command contract for the production plan report view, with default empty bodies so
 * an implementer may supply only some members.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Reports.Views.ProductionPlanReport
{
	[DelegatingContractImplementationAttribute]
	public partial interface IProductionPlanReportViewCommand : ICommand
	{
		void ViewReady() { }
		Task ShowPrintPreviewAsync() => Task.CompletedTask;
	}
}
