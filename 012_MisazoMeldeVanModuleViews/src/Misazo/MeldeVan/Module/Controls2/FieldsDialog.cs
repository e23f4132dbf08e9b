using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Controls2;

/// <summary>
/// A small input dialog: labelled editors stacked top-down, OK and Cancel. The concrete dialogs
/// expose their editors' values as properties.
/// </summary>
public abstract class FieldsDialog : MeldeVanDialog
{
    protected FieldsDialog()
    {
        Width = 380;
        Height = 20;
        CreateButtons([DialogResult.OK, DialogResult.Cancel], ConfigureButtons);
    }

    protected virtual void ConfigureButtons(MessageButtonCollection buttons)
    {
    }

    /// <summary>
    /// Adds an editor with its label below the editors added before it.
    /// </summary>
    protected T Add<T>(string caption, T editor, int height = 22) where T : Control
    {
        var label = new LabelControl { Text = caption, Dock = DockStyle.Top };
        editor.Dock = DockStyle.Top;
        editor.Height = height;
        Controls.Add(label);
        label.BringToFront();
        Controls.Add(editor);
        editor.BringToFront();
        Height += label.Height + height;
        return editor;
    }

    protected TextEdit AddText(string caption) => Add(caption, new TextEdit());
}
