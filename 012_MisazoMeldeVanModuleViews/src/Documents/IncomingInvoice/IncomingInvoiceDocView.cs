/*
 * Keeps the selected incoming-invoice id for the shared documents view. It reloads the list only
 * when that id changes, and enables the view only while an id is set.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Documents.IncomingInvoice;

public class IncomingInvoiceDocView(IIncomingInvoiceDocViewCommand command)
    : DocumentsView(command), IIncomingInvoiceDocView
{
    public void WithCommand(IIncomingInvoiceDocViewCommand viewCommand) => base.WithCommand(viewCommand);

    public Guid? IncomingInvoiceId { get; private set; }

    public async Task LoadDocumentsAsync(Guid? incomingInvoiceId)
    {
        // Passing the current id again, including null after null, skips both the reload and the
        // query behind it.
        if(IncomingInvoiceId != incomingInvoiceId)
        {
            IncomingInvoiceId = incomingInvoiceId;
            Enabled = incomingInvoiceId is not null;
            await LoadDocumentsAsync();
        }
    }
}
