using DevExpress.XtraEditors;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Forms;

/// <summary>
/// Adjusts the chosen posts to a new total price. The caller gives the current totals, which the
/// dialog shows for the choice made; TotalPrice is the total entered.
/// </summary>
public class AdjustPrice : BudgetToolDialog
{
    private readonly TextEdit _totalPrice;
    private readonly LabelControl _currentTotal = new() { Dock = System.Windows.Forms.DockStyle.Top };

    public AdjustPrice()
    {
        _totalPrice = AddNumber(Properties.Resources.PostPrice);
        Controls.Add(_currentTotal);
        Shown += (_, _) => _currentTotal.Text = $"{PostPriceTotalSelected:N2} / {PostPriceTotalInChapter:N2}";
    }

    public decimal PostPriceTotalSelected { get; set; }

    public decimal PostPriceTotalInChapter { get; set; }

    public decimal PostPriceTotalAllWoSelected { get; set; }

    public decimal PostPriceTotalAllWoSelectedInChapter { get; set; }

    public decimal TotalPrice => Number(_totalPrice) ?? 0m;
}
