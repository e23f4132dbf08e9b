using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Forms;

/// <summary>
/// Sets a markup percent of one cover type on the chosen posts. The risk covers are offered only
/// when the project settings use them. MarkupPercent is null when no valid number was entered.
/// </summary>
public class SetCoverOnPosts : BudgetToolDialog
{
    private readonly TextEdit _percent;
    private readonly LookUpEdit _coverType = new() { Dock = DockStyle.Top };

    public SetCoverOnPosts(bool useRiskCovers)
    {
        _coverType.ShowListItems(CoverType.Markup.ToListItem().FindAll(p => useRiskCovers || p.Value is not (CoverType.Risk1 or CoverType.Risk2)));
        _coverType.EditValue = CoverType.Markup;
        Controls.Add(_coverType);
        _coverType.BringToFront();
        _percent = AddNumber("%");
    }

    public decimal? MarkupPercent => Number(_percent);

    public CoverType CoverType => _coverType.EditValue is CoverType type ? type : CoverType.Markup;
}
