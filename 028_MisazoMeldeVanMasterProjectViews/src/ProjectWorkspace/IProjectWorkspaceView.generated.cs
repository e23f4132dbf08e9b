/*
 * Defines the factory signature that builds a project workspace presenter from a project id.
 */
namespace Misazo.MeldeVan.MasterProject.Views.ProjectWorkspace;

public delegate Misazo.MeldeVan.CompositeUI.Presentation.IPresenter<IProjectWorkspaceView> ProjectWorkspaceFactory(System.Guid projectId);
