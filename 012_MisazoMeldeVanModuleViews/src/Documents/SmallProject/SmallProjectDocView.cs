/*
 * Holds the small project whose documents are shown; LoadDocumentsAsync stores a new id before
 * reloading, so ids A then A reload once, and A then B reload twice.
 */
namespace Misazo.MeldeVan.Module.Views.Documents.SmallProject;

public class SmallProjectDocView : DocumentsView, ISmallProjectDocView
{
    public SmallProjectDocView(ISmallProjectDocViewCommand command)
        : base(command)
    {
    }

    public new void WithCommand(ISmallProjectDocViewCommand viewCommand)
    {
        base.WithCommand(viewCommand);
    }

    public Guid? SmallProjectId { get; private set; }

    public async Task LoadDocumentsAsync(Guid smallProjectId)
    {
        if (SmallProjectId != smallProjectId)
        {
            SmallProjectId = smallProjectId;

            await LoadDocumentsAsync();
        }
    }
}
