using DevExpress.XtraBars.Docking;

namespace Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;

/// <summary>
/// The dock panel around a smart part in a DockManagerTabbedWorkspace.
/// </summary>
public class DockManagerSmartPartInfo : SmartPartInfo
{
    public DockingStyle Dock { get; set; } = DockingStyle.Right;

    public string? TabText { get; set; }

    public TabsPosition TabsPosition { get; set; } = TabsPosition.Bottom;

    public Size FloatSize { get; set; }
}
