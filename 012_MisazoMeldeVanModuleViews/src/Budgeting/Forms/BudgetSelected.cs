namespace Misazo.MeldeVan.Module.Views.Budgeting.Forms;

/// <summary>
/// Which budget posts a budget tool acts on: all active posts, the selected posts, or the posts the
/// grid shows.
/// </summary>
public enum BudgetSelected
{
    AllActive = 0,
    Choosen = 1,
    Filtered = 2,
}
