using DevExpress.XtraBars;

namespace Misazo.MeldeVan.Module.Views.Budgeting;

/// <summary>
/// The lock buttons of the budget toolbar: each one sets its flag from the button's checked state
/// and saves it through its command (fixed prices through SetFixedPricesAsync, the other project
/// flags through SaveProjectAsync, the cost lock of every post through LockCostAsync).
/// </summary>
public partial class BudgetView
{
    private Task fix_price_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        Project.IsPriceFixed = fix_price.Checked;
        return _command.SetFixedPricesAsync();
    }

    private Task allow_description_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        Project.IsTextRedigationAllowed = !lock_description.Checked;
        return _command.SaveProjectAsync();
    }

    private Task lock_budget_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        Project.IsBudgetLocked = lock_budget.Checked;
        return _command.SaveProjectAsync();
    }

    private Task lock_cost_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        return _command.LockCostAsync(lock_cost.Checked);
    }
}
