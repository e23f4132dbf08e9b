using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectDetails;

/// <summary>
/// Creates a details view of the planning system link for one project.
/// </summary>
public delegate IPresenter<IProjectDetailsView> ProjectDetailsFactory(Guid projectId);

public interface IProjectDetailsView: IViewWithCommand<IProjectDetailsViewCommand>, IView
{
	/// <summary>
	/// Number of synchronization conflicts in current project.
	/// </summary>
	int SyncConflictCount { get; }

	/// <summary>Точка для загрузки данных связанных с представлением</summary>
	event Action Loaded;

	/// <summary>
	/// Reloads permission list for the view when already loaded.
	/// Does nothing when view is not loaded yet.
	/// </summary>
	Task ReloadPermissionsAsync();

	/// <summary>
	/// Reloads conflict list for the view when already loaded.
	/// Does nothing when view is not loaded yet.
	/// </summary>
	Task ReloadConflictsAsync();
}
