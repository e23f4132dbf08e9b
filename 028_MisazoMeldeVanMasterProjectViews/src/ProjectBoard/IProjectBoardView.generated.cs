/*
 * Defines the factory signature that builds a project board presenter from a master project id and
 * a workspace.
 */
namespace Misazo.MeldeVan.MasterProject.Views.ProjectBoard;

public delegate Misazo.MeldeVan.CompositeUI.Presentation.IPresenter<IProjectBoardView> ProjectBoardFactory(System.Guid masterProjectId, Misazo.MeldeVan.CompositeUI.WinForms.Workspaces.IWorkspace workspace);
