/*
 * Defines the factory signature that builds a project linker presenter and takes no arguments.
 */
namespace Misazo.MeldeVan.MasterProject.Views.ProjectLinker;

public delegate Misazo.MeldeVan.CompositeUI.Presentation.IPresenter<IProjectLinkerView> ProjectLinkerFactory();
