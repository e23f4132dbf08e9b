/*
 * Declares a dialog view whose factory takes a project id, an optional addition id and an
 * organization id; the view exposes a read-only CreateProjectResult.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectConnector.Models;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectConnector;

public delegate IPresenter<IProjectConnectorView> ProjectConnectorFactory(
	Guid projectId,
	Guid? additionId,
	Guid organizationId
);

public interface IProjectConnectorView : IViewWithCommand<IProjectConnectorViewCommand>, IView, IDialog
{
	CreateProjectResult Result { get; }
}
