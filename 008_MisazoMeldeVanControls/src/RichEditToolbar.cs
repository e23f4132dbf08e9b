using System;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraRichEdit.API.Native;

namespace Misazo.MeldeVan.Controls;

/// <summary>
/// Character formatting (bold, italic, underline) for the selection of the rich edit it is
/// attached to. The expand button, when added, asks for the text to be edited in a larger window.
/// Its bar manager serves as the edit's menu manager.
/// </summary>
public class RichEditToolbar : UserControl
{
    private readonly BarManager _barManager;
    private readonly ToolStrip _bar;

    public event Action<RichEditControlEx>? ExpandEdit;

    public RichEditToolbar()
    {
        _barManager = new BarManager { Form = this };
        _bar = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
        Controls.Add(_bar);

        AddButton("B", cp => cp.Bold = !(cp.Bold ?? false));
        AddButton("I", cp => cp.Italic = !(cp.Italic ?? false));
        AddButton("U", cp => cp.Underline = cp.Underline is null or UnderlineType.None ? UnderlineType.Single : UnderlineType.None);

        Disposed += (_, _) => _barManager.Dispose();
    }

    public RichEditControlEx? RichEditControlEx { get; set; }

    public IDXMenuManager MenuManager => _barManager;

    public void AddExpandButton()
    {
        AddButton(Properties.Resources.Expand, () =>
        {
            if (RichEditControlEx is { } edit)
            {
                ExpandEdit?.Invoke(edit);
            }
        });
    }

    private void AddButton(string caption, Action<CharacterProperties> format)
    {
        AddButton(caption, () =>
        {
            if (RichEditControlEx is not { } edit)
            {
                return;
            }

            Document document = edit.Document;
            CharacterProperties properties = document.BeginUpdateCharacters(document.Selection);
            format(properties);
            document.EndUpdateCharacters(properties);
        });
    }

    private void AddButton(string caption, Action onClick)
    {
        _bar.Items.Add(caption, null, (_, _) => onClick());
    }
}
