/*
 * A documents view tied to one optional subcontractor. It reloads its documents and updates its
 * enabled state only when that subcontractor changes.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Documents.Subcontractor;

public class SubcontractorDocView : DocumentsView, ISubcontractorDocView
{

    public SubcontractorDocView(ISubcontractorDocViewCommand command) : base(command)
    {
    }

    public void WithCommand(ISubcontractorDocViewCommand viewCommand)
    {
        base.WithCommand(viewCommand);
    }

    public Guid? SubcontractorId { get; private set; }

    /// <summary>
    /// Passing the same ID again, including null twice, does nothing, and a null ID disables the
    /// view. The ID is stored before reloading because the presenter's callbacks read
    /// SubcontractorId.
    /// </summary>
    public async Task LoadDocumentsAsync(Guid? subcontractorId)
    {
        if (SubcontractorId != subcontractorId)
        {
            SubcontractorId = subcontractorId;
            Enabled = subcontractorId.HasValue;

            await LoadDocumentsAsync();
        }
    }
}
