using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Controls;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Forms;

/// <summary>
/// Confirms deleting budget posts and asks whether the remaining posts are renumbered
/// (selection 0) or keep their numbers (selection 1).
/// </summary>
public class DeleteBudget : MeldeVanDialog
{
    private readonly RadioGroup _choice = new() { Dock = DockStyle.Fill };

    public DeleteBudget()
    {
        _choice.Properties.Items.Add(new RadioGroupItem(0, Properties.Resources.Renumber));
        _choice.Properties.Items.Add(new RadioGroupItem(1, Properties.Resources.KeepNumbers));
        Caption = Properties.Resources.Delete;
        Width = 300;
        Height = 80;
        Controls.Add(_choice);
        CreateButtons([DialogResult.OK, DialogResult.Cancel]);
    }

    public void SetDefault(bool renumber) => _choice.EditValue = renumber ? 0 : 1;

    public int GetSelection() => _choice.EditValue is int selection ? selection : 1;
}
