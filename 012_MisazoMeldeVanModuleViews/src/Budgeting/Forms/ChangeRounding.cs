using System.Windows.Forms;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Forms;

/// <summary>
/// Sets the rounding of the chosen posts: what is rounded and to which precision. Selected is the
/// index of the choice of posts (0 all active, 1 selected, 2 shown).
/// </summary>
public class ChangeRounding : BudgetToolDialog
{
    private readonly ComboBoxEdit _appliedTo = new() { Dock = DockStyle.Top };
    private readonly TextEdit _precision;

    public ChangeRounding()
    {
        foreach (var value in Enum.GetValues<RoundingAppliedTo>())
            _appliedTo.Properties.Items.Add(value);
        _appliedTo.EditValue = RoundingAppliedTo.None;
        Controls.Add(_appliedTo);
        _appliedTo.BringToFront();
        _precision = AddNumber(Properties.Resources.PricePr);
    }

    public new int Selected => (int)base.Selected;

    public RoundingAppliedTo RoundingAppliedTo => _appliedTo.EditValue is RoundingAppliedTo value ? value : RoundingAppliedTo.None;

    public decimal Precision => Number(_precision) ?? 0m;
}
