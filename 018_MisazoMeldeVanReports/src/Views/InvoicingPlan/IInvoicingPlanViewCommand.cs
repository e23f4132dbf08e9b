/*
 * Declares the invoicing plan view's command contract, whose print preview member defaults to a
 * completed task that does nothing.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Reports.Views.InvoicingPlan;

[DelegatingContractImplementation]
public interface IInvoicingPlanViewCommand : ICommand
{
    public Task ShowPrintPreviewAsync(ListItem listItem)
    {
	    return Task.CompletedTask;
    }
}
