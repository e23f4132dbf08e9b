/*
 * Defines the factory signature that builds a project info presenter from a project id.
 */
namespace Misazo.MeldeVan.MasterProject.Views.ProjectInfo;

public delegate Misazo.MeldeVan.CompositeUI.Presentation.IPresenter<IProjectInfoView> ProjectInfoFactory(System.Guid projectId);
