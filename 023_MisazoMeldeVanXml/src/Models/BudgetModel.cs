namespace Misazo.MeldeVan.Xml.Models;

/// <summary>
/// Copy of the budget behind an imported offer post, handed back to the caller with the post.
/// </summary>
public class BudgetModel
{
}
