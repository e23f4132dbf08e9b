using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectManager;

/// <summary>
/// The factory returns a presenter for IProjectManagerView.
/// </summary>
public delegate IPresenter<IProjectManagerView> ProjectManagerFactory();

/// <summary>
/// The dialog for managing the projects users are given rights to.
/// </summary>
public interface IProjectManagerView : IViewWithCommand<IProjectManagerViewCommand>, Misazo.MeldeVan.Controls.IDialog
{
}
