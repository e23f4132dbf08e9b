using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Forms;

/// <summary>
/// Sets a markup percent of one cover type on the chosen posts. The risk covers are offered only
/// when the project settings use them. MarkupPercent is null when no valid number was entered.
/// </summary>
public class SetCoverOnPosts : BudgetToolDialog
{
    private readonly TextEdit _percent;
    private readonly ComboBoxEdit _coverType = new() { Dock = DockStyle.Top };

    public SetCoverOnPosts(bool useRiskCovers)
    {
        foreach (var type in Enum.GetValues<CoverType>())
            if (useRiskCovers || type is not (CoverType.Risk1 or CoverType.Risk2))
                _coverType.Properties.Items.Add(type);
        _coverType.EditValue = CoverType.Markup;
        Controls.Add(_coverType);
        _coverType.BringToFront();
        _percent = AddNumber("%");
    }

    public decimal? MarkupPercent => Number(_percent);

    public CoverType CoverType => _coverType.EditValue is CoverType type ? type : CoverType.Markup;
}
