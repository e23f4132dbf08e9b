/*
 * Defines the factory signature that builds a budget view presenter from a project id.
 */
namespace Misazo.MeldeVan.MasterProject.Views.Budget;

public delegate Misazo.MeldeVan.CompositeUI.Presentation.IPresenter<IBudgetView> BudgetFactory(System.Guid projectId);
