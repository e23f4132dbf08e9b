namespace Misazo.MeldeVan.Module.Views.Budgeting.Forms;

/// <summary>
/// Asks which posts get their calculations' markup percent collected onto the post.
/// </summary>
public class CollectMarkupPercent : BudgetToolDialog
{
}
