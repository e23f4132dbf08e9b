using System;
using System.Linq;
using System.Windows.Forms;

using Misazo.MeldeVan.Controls.Services;
using ControlsResources = Misazo.MeldeVan.Controls.Properties.Resources;
using InfrastructureResources = Misazo.MeldeVan.Infrastructure.Properties.Resources;

namespace Misazo.MeldeVan.Controls.Layouts;

/// <summary>
/// Manages the saved layouts of one grid: save the grid's current layout under a new name, apply,
/// update, rename or delete a saved one. Preset layouts can only be applied.
/// </summary>
public class LayoutDialog : Form
{
    private readonly LayoutManager _manager;
    private readonly DevExpress.XtraGrid.Views.Grid.GridView _gridView;
    private readonly ListBox _layouts = new() { Dock = DockStyle.Fill, DisplayMember = nameof(UserLayout.Name) };
    private readonly TextBox _name = new() { Dock = DockStyle.Top };

    public LayoutDialog(LayoutManager manager, DevExpress.XtraGrid.Views.Grid.GridView gridView)
    {
        _manager = manager;
        _gridView = gridView;

        Text = InfrastructureResources.ManageLayouts;
        StartPosition = FormStartPosition.CenterParent;
        ClientSize = new System.Drawing.Size(420, 320);
        MinimizeBox = false;
        MaximizeBox = false;

        var buttons = new FlowLayoutPanel { Dock = DockStyle.Right, FlowDirection = FlowDirection.TopDown, AutoSize = true };
        buttons.Controls.Add(Button(ControlsResources.Save, () => _manager.SaveUserLayout(_gridView, Guid.CreateVersion7(), _name.Text.Trim()), needsName: true));
        buttons.Controls.Add(Button(ControlsResources.Open, () => _manager.RestoreUserLayout(_gridView, Selected!.Id), needsSelection: true));
        buttons.Controls.Add(Button(InfrastructureResources.UpdateWithCurrentLayout, () => _manager.SaveUserLayout(_gridView, Selected!.Id, Selected.Name), needsSelection: true, notPreset: true));
        buttons.Controls.Add(Button(ControlsResources.Name, () => _manager.RenameUserLayout(Selected!.Id, _name.Text.Trim()), needsSelection: true, notPreset: true, needsName: true));
        buttons.Controls.Add(Button(ControlsResources.Delete, () => _manager.DeleteUserLayout(Selected!.Id), needsSelection: true, notPreset: true));
        var close = new Button { Text = ControlsResources.Close, DialogResult = DialogResult.Cancel, AutoSize = true };
        buttons.Controls.Add(close);
        CancelButton = close;

        Controls.Add(_layouts);
        Controls.Add(_name);
        Controls.Add(buttons);
        _layouts.SelectedIndexChanged += (_, _) => _name.Text = Selected?.Name ?? string.Empty;
        ReloadLayouts();
    }

    private UserLayout? Selected => _layouts.SelectedItem as UserLayout;

    private Button Button(string text, Action action, bool needsSelection = false, bool notPreset = false, bool needsName = false)
    {
        var button = new Button { Text = text, AutoSize = true };
        button.Click += (_, _) =>
        {
            if ((needsSelection && Selected is null)
                || (notPreset && Selected is { IsPreset: true })
                || (needsName && string.IsNullOrWhiteSpace(_name.Text)))
            {
                return;
            }

            action();
            ReloadLayouts();
        };
        return button;
    }

    private void ReloadLayouts()
    {
        _layouts.DataSource = _manager.GetLayouts(_gridView).OrderBy(c => c.Name).ToList();
    }
}
