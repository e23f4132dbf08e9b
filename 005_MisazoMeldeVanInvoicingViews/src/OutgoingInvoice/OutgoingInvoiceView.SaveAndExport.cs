/*
 * Part of the outgoing invoice view that shows or hides the Visma export menu based on service
 * status, saves invoices while binding events are paused, and loads sub-items for the focused
 * invoice item.
 */
namespace Misazo.MeldeVan.Invoicing.Views.OutgoingInvoice;

using DevExpress.XtraBars;
using Domain.Entities;
using Domain.Enums;
using Misazo.MeldeVan.Controls;

public partial class OutgoingInvoiceView : UserControlWithProgressBar, IOutgoingInvoiceView
{
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
    
        base.Dispose(disposing);
    }
    
    private async Task<bool> EnableExportToVismaAsync()
    {
        // Only Unknown and IsInstalled change visibility; any other status keeps the current
        // setting, and the returned flag reflects it.
        switch (await _command!.GetVismaStatusAsync())
        {
            case ServiceStatus.Unknown:
                ddVismaExport.Visibility = BarItemVisibility.Never;
                break;
            case ServiceStatus.IsInstalled:
                ddVismaExport.Visibility = BarItemVisibility.Always;
                break;
        }

        return ddVismaExport.Visibility == BarItemVisibility.Always;
    }

    private async Task SaveOutgoingInvoiceAsync(OutgoingInvoice invoice, Action<OutgoingInvoice>? modify = null)
    {
        // Binding events stay off during the modify callback and the save, and the finally block
        // turns them back on even if the save throws.
        DisableBindingEvents(true);
        Application.OutgoingInvoice.Command.InvoiceStoreResult storeResult;
        try
        {
            modify?.Invoke(invoice);

            storeResult = await _command!.SaveOutgoingInvoiceAsync(invoice);
        }
        finally
        {
            DisableBindingEvents(false);
        }
        // Data is reloaded only when the save changed a field value; the table is refreshed either
        // way.
        if (storeResult != Application.OutgoingInvoice.Command.InvoiceStoreResult.NoFieldValueChanged)
        {
            await LoadDataAsync();
        }

        RefreshInvoiceTable();
    }

    private async Task ShowInvoiceSubItemsAsync()
    {
        var item = GetFocusedOutgoingInvoiceItem();
        var invoice = GetFocusedOutgoingInvoice();

        // Both a focused item and a focused invoice are required; otherwise the sub-item list is
        // cleared.
        if (item != null && invoice != null)
        {
            item.OutgoingInvoiceSubItem = await _command!.GetInvoiceSubItemsAsync(item);
            InvoiceSubItems = item.OutgoingInvoiceSubItem.ToList();
        }
        else
        {
            InvoiceSubItems = [];
        }
    }
}
