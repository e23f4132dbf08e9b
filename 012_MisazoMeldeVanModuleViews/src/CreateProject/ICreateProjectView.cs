/*
 * Declares the create-project dialog contract and its factory delegate.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.CreateProject;

/// <summary>
/// Returns the Presenter class rather than IPresenter, and leaving out project passes null.
/// </summary>
public delegate Presenter<ICreateProjectView> CreateProjectFactory(Project project = null);

public interface ICreateProjectView : IViewWithCommand<ICreateProjectViewCommand>, IDialog
{
    Project Project { get; }
}
