/*
 * Stores the addition ids whose invoice documents the shared view shows. It reloads only when the
 * ids change, and it enables the view only for a non-empty array.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Documents.IncomingInvoiceByAddition;

public class IncomingInvoiceByAdditionDocView(IIncomingInvoiceByAdditionDocViewCommand command)
    : DocumentsView(command), IIncomingInvoiceByAdditionDocView
{
    public void WithCommand(IIncomingInvoiceByAdditionDocViewCommand viewCommand) => base.WithCommand(viewCommand);

    public Guid[] AdditionIds { get; private set; } = [];

    public async Task LoadDocumentsAsync(Guid[] additionIds)
    {
        // SequenceEqual checks order as well as content, so [a, b] followed by [b, a] still
        // reloads. A null argument always reloads, and once null is stored, every later call
        // reloads as well.
        if(AdditionIds == null 
        || additionIds == null 
        || !AdditionIds.SequenceEqual(additionIds)
       )
        {
            AdditionIds = additionIds!;
            Enabled = !(additionIds is null || additionIds.Length == 0);
            await LoadDocumentsAsync();
        }
    }
}
