/*
 * Shows the documents of one outgoing invoice. LoadDocumentsAsync records the invoice id the
 * presenter reads, enables the view only when an id is given, and reloads the documents.
 */
namespace Misazo.MeldeVan.Module.Views.Documents.OutgoingInvoice;

public class OutgoingInvoiceDocView : DocumentsView, IOutgoingInvoiceDocView
{
    public OutgoingInvoiceDocView(IOutgoingInvoiceDocViewCommand command) : base(command)
    {
    }

    public void WithCommand(IOutgoingInvoiceDocViewCommand viewCommand)
    {
        base.WithCommand(viewCommand);
    }

    public Guid? OutgoingInvoiceId { get; private set; }

    protected override Task ViewReadyAsync()
    {
        ShowIsPrinted();
        ShowUpDown();
        return Task.CompletedTask;
    }

    public async Task LoadDocumentsAsync(Guid? outgoingInvoiceId)
    {
        // Passing the current id again, null included, does nothing.
        if (OutgoingInvoiceId != outgoingInvoiceId)
        {
            OutgoingInvoiceId = outgoingInvoiceId;
            Enabled = outgoingInvoiceId != null;
            await LoadDocumentsAsync();
        }
    }
}
