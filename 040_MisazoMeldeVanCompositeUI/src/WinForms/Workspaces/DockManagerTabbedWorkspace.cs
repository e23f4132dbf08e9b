/*
 * Hosts each smart part in a dock panel and keeps a dictionary from smart part to panel. ShowCore
 * creates the panel, fills it with the smart part and tabs it onto a panel already on that side.
 * The dock manager's activation and close events are mapped back to smart parts through
 * SmartPartOf and passed to the base class's OnSmartPartActivated and Close.
 */
using DevExpress.XtraBars.Docking;
using Misazo.MeldeVan.CompositeUI.WinForms.SmartParts;

namespace Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;

/// <summary>
/// Shows each smart part in a dock panel of the given dock manager. A smart part docked on a side
/// that already holds one of this workspace's panels joins it as another tab. Closing a panel, by
/// the user or through Close, removes it and disposes its smart part.
/// </summary>
public class DockManagerTabbedWorkspace : Workspace<DockManagerSmartPartInfo>
{
    private readonly DockManager _dockManager;
    private readonly Dictionary<Control, DockPanel> _panels = new();

    public DockManagerTabbedWorkspace(DockManager dockManager)
    {
        _dockManager = dockManager;
        _dockManager.ActivePanelChanged += (_, e) =>
        {
            if (SmartPartOf(e.Panel) is { } smartPart)
            {
                OnSmartPartActivated(smartPart);
            }
        };
        _dockManager.ClosedPanel += (_, e) =>
        {
            if (SmartPartOf(e.Panel) is { } smartPart)
            {
                Close(smartPart);
            }
        };
    }

    protected override void ShowCore(Control smartPart, DockManagerSmartPartInfo info)
    {
        // Matches a panel docked on that side, or one already inside a tab container on that side.
        // Runs before the new panel enters _panels, so it cannot match itself.
        DockPanel? sibling = _panels.Values.FirstOrDefault(p => p.Dock == info.Dock || p.ParentPanel?.Dock == info.Dock);
        DockPanel panel = _dockManager.AddPanel(info.Dock);
        _panels.Add(smartPart, panel);
        // Must follow the Add above, because ApplyCore only updates panels found in _panels.
        ApplyCore(smartPart, info);
        smartPart.Dock = DockStyle.Fill;
        panel.ControlContainer.Controls.Add(smartPart);

        if (sibling is not null)
        {
            DockPanel tabs = panel.DockAsTab(sibling);
            tabs.TabsPosition = info.TabsPosition;
        }

        _dockManager.ActivePanel = panel;
    }

    protected override void ApplyCore(Control smartPart, DockManagerSmartPartInfo info)
    {
        if (_panels.TryGetValue(smartPart, out var panel))
        {
            panel.Text = info.Text ?? string.Empty;
            panel.TabText = info.TabText ?? info.Text ?? string.Empty;
            panel.TabsPosition = info.TabsPosition;
            // An empty FloatSize leaves the panel's own float size in place.
            if (!info.FloatSize.IsEmpty)
            {
                panel.FloatSize = info.FloatSize;
            }
        }
    }

    protected override void ActivateCore(Control smartPart)
    {
        if (_panels.TryGetValue(smartPart, out var panel))
        {
            _dockManager.ActivePanel = panel;
        }
    }

    protected override void CloseCore(Control smartPart)
    {
        // Removing from the dictionary first makes a repeated call a no-op.
        if (_panels.Remove(smartPart, out var panel) && !panel.IsDisposed)
        {
            _dockManager.RemovePanel(panel);
            smartPart.Dispose();
        }
    }

    private Control? SmartPartOf(DockPanel? panel)
    {
        // With no match, FirstOrDefault gives a default pair whose Key is null, so panels not
        // owned here are ignored.
        return panel is null ? null : _panels.FirstOrDefault(p => p.Value == panel).Key;
    }
}
