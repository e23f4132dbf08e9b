using Misazo.MeldeVan.CompositeUI.Presentation;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges;

/// <summary>
/// The screen for ISyncChangesView: the lists it is given are shown in grids, and its requests go to the
/// command the presenter passes in WithCommand.
/// </summary>
public class SyncChangesView : MeldeVanDialog, ISyncChangesView
{
    private ISyncChangesViewCommand _command;

    public SyncChangesView(ISyncChangesViewCommand command)
    {
        _command = command;
    }

    public void WithCommand(ISyncChangesViewCommand command) => _command = command;
}
