/*
 * Holds the smart part that SmartPartActivated handlers receive.
 */
namespace Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;

public class WorkspaceEventArgs : EventArgs
{
    public WorkspaceEventArgs(object smartPart)
    {
        SmartPart = smartPart;
    }

    public object SmartPart { get; }
}
