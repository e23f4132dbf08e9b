using DevExpress.XtraEditors;

namespace Misazo.MeldeVan.Module.Views.Budgeting.Forms;

/// <summary>
/// Adjusts the chosen posts to a new total price. The caller gives the current totals, which the
/// dialog shows for the choice made; TotalPrice is the percentage that brings that total to the
/// total entered.
/// </summary>
public class AdjustPrice : BudgetToolDialog
{
    private readonly TextEdit _totalPrice;
    private readonly LabelControl _currentTotal = new() { Dock = System.Windows.Forms.DockStyle.Top };

    public AdjustPrice()
    {
        _totalPrice = AddNumber(Properties.Resources.PostPrice);
        Controls.Add(_currentTotal);
        Shown += (_, _) => ShowCurrentTotal();
        _selection.SelectedIndexChanged += (_, _) => ShowCurrentTotal();
    }

    private void ShowCurrentTotal() => _currentTotal.Text = $"{CurrentTotal:N2}";

    /// <summary>
    /// The current total of the posts the choice adjusts; all active posts are the selected ones and
    /// those without them.
    /// </summary>
    private decimal CurrentTotal => Selected switch
    {
        BudgetSelected.AllActive => PostPriceTotalSelected + PostPriceTotalAllWoSelected,
        BudgetSelected.Choosen => PostPriceTotalSelected,
        _ => PostPriceTotalInChapter,
    };

    public decimal PostPriceTotalSelected { get; set; }

    public decimal PostPriceTotalInChapter { get; set; }

    public decimal PostPriceTotalAllWoSelected { get; set; }

    public decimal PostPriceTotalAllWoSelectedInChapter { get; set; }

    /// <summary>
    /// An empty total leaves the prices as they are; so does a chosen set without a price.
    /// </summary>
    public decimal TotalPrice => CurrentTotal == 0m ? 0m : ((Number(_totalPrice) ?? CurrentTotal) - CurrentTotal) / CurrentTotal * 100;
}
