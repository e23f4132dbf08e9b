using DevExpress.XtraBars;

namespace Misazo.MeldeVan.Module.Views.Budgeting;

/// <summary>
/// The lock buttons of the budget toolbar: each one sets its flag from the button's checked state
/// and saves it (the project's flags through SaveProjectAsync, the cost lock on every post).
/// </summary>
public partial class BudgetView
{
    private Task fix_price_ItemClickAsync(object sender, ItemClickEventArgs e)
    {
        Project.IsPriceFixed = fix_price.Checked;
        return _command.SaveProjectAsync();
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
        var budgets = _allBudgets ?? [];
        foreach (var budget in budgets)
            budget.IsCostLocked = lock_cost.Checked;
        return _command.JustSaveBudgetsAsync(budgets);
    }
}
