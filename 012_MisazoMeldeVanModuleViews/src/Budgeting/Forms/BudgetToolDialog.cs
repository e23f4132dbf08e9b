using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Forms;

/// <summary>
/// The shared frame of the budget tool dialogs: the choice of posts (BudgetSelected) on top, the
/// tool's own editors below, and OK / Cancel.
/// </summary>
public abstract class BudgetToolDialog : MeldeVanDialog
{
    protected readonly RadioGroup _selection = new() { Dock = DockStyle.Top, Height = 80 };

    protected BudgetToolDialog()
    {
        _selection.Properties.Items.Add(new RadioGroupItem(BudgetSelected.AllActive, Properties.Resources.AllActivePosts));
        _selection.Properties.Items.Add(new RadioGroupItem(BudgetSelected.Choosen, Properties.Resources.SelectedPosts));
        _selection.Properties.Items.Add(new RadioGroupItem(BudgetSelected.Filtered, Properties.Resources.PostsShown));
        _selection.EditValue = BudgetSelected.Filtered;
        Width = 360;
        Height = 160;
        Controls.Add(_selection);
        CreateButtons([DialogResult.OK, DialogResult.Cancel]);
    }

    public BudgetSelected Selected => _selection.EditValue is BudgetSelected selected ? selected : BudgetSelected.Filtered;

    /// <summary>
    /// Adds a labelled number editor below the choice of posts.
    /// </summary>
    protected TextEdit AddNumber(string caption)
    {
        var edit = new TextEdit { Dock = DockStyle.Top };
        Controls.Add(edit);
        Controls.Add(new LabelControl { Text = caption, Dock = DockStyle.Top });
        edit.BringToFront();
        return edit;
    }

    protected static decimal? Number(TextEdit edit) => decimal.TryParse(edit.Text, out var value) ? value : null;
}
