/*
 * Attaches one shared flyout toolbar to rich edit controls and moves it onto an enabled, writable
 * editor on a right click or a non-empty selection. The toolbar's expand button opens a resizable
 * dialog with a second shared editor; RTF text is copied in and copied back only on OK. All state
 * is static, so every editor shares these controls.
 */
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraRichEdit;

namespace Misazo.MeldeVan.Controls.Extensions;

public static class RichEditExtensions
{
    /// <summary>
    /// Created by the first AddToolbar call and reused for every later editor.
    /// </summary>
    private static RichEditToolbar _toolbar = null!;
    private static FlyoutPanel _panel = null!;
    private static RichEditControlEx? _expandedRichEdit;
    private static RichEditToolbar? _expandedToolbar;

    public static void AddToolbar(this RichEditControlEx edit)
    {
        if (_toolbar is null)
        {
            _toolbar = new RichEditToolbar { Dock = DockStyle.Fill };
            _toolbar.AddExpandButton();
            _toolbar.ExpandEdit += Toolbar_ExpandEdit;
            _panel = new();
            var panelControl = new FlyoutPanelControl();
            _panel.Controls.Add(panelControl);
            // Scales from 96 DPI; at 144 DPI the factor is 1.5, so the panel becomes 682 by 93
            // pixels after truncation.
            var scale = (decimal)_panel.DeviceDpi / 96;
            _panel.Size = new((int)(scale * 455), (int)(scale * 62));
            panelControl.Controls.Add(_toolbar);
            panelControl.Dock = DockStyle.Fill;
            panelControl.FlyoutPanel = _panel;
        }
        edit.MouseDown += OnEditOnMouseDown;
        edit.SelectionChanged += OnEditOnSelectionChanged;
        edit.Options.Behavior.ShowPopupMenu = DocumentCapability.Disabled;

        // Detaches the shared toolbar and panel and removes the handlers, so nothing keeps
        // pointing at the disposed editor.
        edit.Disposed += (_, _) =>
        {
            _toolbar.RichEditControlEx = null;
            _panel.OwnerControl = null;
            edit.MouseDown -= OnEditOnMouseDown;
            edit.SelectionChanged -= OnEditOnSelectionChanged;
            edit.MenuManager = null;
        };
    }

    private static void Toolbar_ExpandEdit(RichEditControlEx edit)
    {
        // The expanded editor and toolbar are created once and reused by every later dialog.
        if (_expandedRichEdit == null)
        {
            var scale = (decimal)_panel.DeviceDpi / 96;
            _expandedRichEdit = new(true) { ActiveViewType = RichEditViewType.Simple, Dock = DockStyle.Fill, };
            _expandedToolbar = new() { Dock = DockStyle.Top, Height = (int)(scale * 60), RichEditControlEx = _expandedRichEdit };
            _expandedRichEdit.MenuManager = _expandedToolbar.MenuManager;
        }

        using var f = new MeldeVanDialog();
        f.MaximizeBox = true;
        f.FormBorderStyle = FormBorderStyle.Sizable;
        f.ClientSize = new(1200, 700);
        f.Caption = edit.Title;
        f.Controls.Add(_expandedRichEdit);
        f.Controls.Add(_expandedToolbar);
        f.CreateButtons(new[] { DialogResult.OK, DialogResult.Cancel }, null);
        _expandedRichEdit.RtfText = edit.RtfText;

        var controls = f.Controls;
        // Removes the shared controls before the using statement disposes the dialog, so they
        // survive for the next expansion.
        f.FormClosing += (_, _) =>
        {
            controls.Remove(_expandedRichEdit);
            controls.Remove(_expandedToolbar);
        };

        // Only OK copies the edited RTF back; any other result discards the edits.
        var result = f.Show();
        if (result == DialogResult.OK)
            edit.RtfText = _expandedRichEdit.RtfText;
    }

    private static void OnEditOnMouseDown(object sender, MouseEventArgs args)
    {
        var edit = (RichEditControlEx)sender;
        if (args.Button is MouseButtons.Right)
            ShowToolbar(edit);
    }

    private static void OnEditOnSelectionChanged(object sender, EventArgs args)
    {
        var edit = (RichEditControlEx)sender;
        if (edit.Document.Selection.Length > 0)
            ShowToolbar(edit);
    }

    private static void ShowToolbar(RichEditControlEx edit)
    {
        // Disabled or read-only editors never get the toolbar. Focusing the toolbar and then the
        // editor leaves input with the editor.
        if (edit.Enabled && !edit.ReadOnly)
        {
            _toolbar.RichEditControlEx = edit;
            edit.MenuManager = _toolbar.MenuManager;
            _panel.OwnerControl = edit;
            _panel.ShowBeakForm(true);
            _toolbar.Focus();
            edit.Focus();
        }
    }
}
