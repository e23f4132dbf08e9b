/*
 * A view offering two awaitable steps: refreshing its content and enabling its controls.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.OpenProject;

public interface IOpenProjectView : IViewWithCommand<IOpenProjectViewCommand>, IView
{
	Task RefreshViewAsync();

	Task EnableControlsAsync();
}
