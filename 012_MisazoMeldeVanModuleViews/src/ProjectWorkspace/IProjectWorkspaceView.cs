/*
 * Workspace view built from a project id; it also implements IProjectWorkspace, exposes its nested
 * project board and can be repointed with SetProjectId.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Views.ProjectBoard;

namespace Misazo.MeldeVan.Module.Views.ProjectWorkspace;

public delegate IPresenter<IProjectWorkspaceView> ProjectWorkspaceFactory(Guid projectId);

public interface IProjectWorkspaceView : IViewWithCommand<IProjectWorkspaceViewCommand>, IView, IProjectWorkspace
{
	IProjectBoardView ProjectBoard { get; }

	void SetProjectId(Guid projectId);
}
