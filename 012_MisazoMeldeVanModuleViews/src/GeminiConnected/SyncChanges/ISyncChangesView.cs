/*
 * A view whose factory takes project, optional addition and organization ids; Show returns the
 * resulting DialogResult.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.SyncChanges;

public delegate IPresenter<ISyncChangesView> SyncChangesFactory(
	Guid projectId,
	Guid? additionId,
	Guid organizationId
);

public interface ISyncChangesView : IViewWithCommand<ISyncChangesViewCommand>, IView
{
	DialogResult Show();
}
