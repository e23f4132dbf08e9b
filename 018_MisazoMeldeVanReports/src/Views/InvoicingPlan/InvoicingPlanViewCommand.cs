/*
 * Wraps an optional preview delegate as an IInvoicingPlanViewCommand. Without a delegate,
 * ShowPrintPreviewAsync runs the interface's default body through an empty private implementation.
 */
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Custom;

namespace Misazo.MeldeVan.Reports.Views.InvoicingPlan;

public class InvoicingPlanViewCommand : IInvoicingPlanViewCommand
{
    private class DefaultImplementation : IInvoicingPlanViewCommand { }
    private readonly IInvoicingPlanViewCommand _impl = new DefaultImplementation();

    private readonly Func<ListItem, Task> _showPrintPreviewAsync;

    public InvoicingPlanViewCommand(Func<ListItem, Task> showPrintPreviewAsync = null)
    {
        _showPrintPreviewAsync = showPrintPreviewAsync ?? _impl.ShowPrintPreviewAsync;
    }

    /// <summary>
    /// The selected list entry, possibly null, is passed through unchanged.
    /// </summary>
    public Task ShowPrintPreviewAsync(ListItem listItem) => _showPrintPreviewAsync(listItem);
}
