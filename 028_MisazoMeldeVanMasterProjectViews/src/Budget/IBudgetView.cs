namespace Misazo.MeldeVan.MasterProject.Views.Budget;

/// <summary>
/// The linked budget of a master project: the posts of all its subprojects by chapter.
/// </summary>
public interface IBudgetView
	: Misazo.MeldeVan.CompositeUI.Presentation.IViewWithCommand<IBudgetViewCommand>
{
}
