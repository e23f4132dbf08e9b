/*
 * A project-bound view built from a project id; it exposes a look-up worker, can show its
 * GeminiConnected tab and reloads asynchronously.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Controls2;

namespace Misazo.MeldeVan.Module.Views.Metadata;

public delegate IPresenter<IMetadataView> MetadataFactory(Guid projectId);

public interface IMetadataView : IViewWithCommand<IMetadataViewCommand>, IView
{
	ILookUpWorker LookUpWorker { get; }

	void ShowGeminiConnectedTab();

	Task ReloadAsync();

	Task ReloadSyncConflictsAsync();
}
