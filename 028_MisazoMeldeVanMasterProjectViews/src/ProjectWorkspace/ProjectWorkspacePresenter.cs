/*
 * Wires a project workspace view to its project board. It stores the project id on the view, and
 * the command it installs builds the board through the injected factory from that id and the
 * view's tab workspace.
 */
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.MasterProject.Views.ProjectBoard;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectWorkspace;

public class ProjectWorkspacePresenter : Presenter<IProjectWorkspaceView>
{
	private readonly ProjectBoardFactory _projectBoardFactory;

	public ProjectWorkspacePresenter(Guid projectId, IProjectWorkspaceView view, ProjectBoardFactory projectBoardFactory)
		: base(view)
	{
		_projectBoardFactory = projectBoardFactory;

		// GetProjectBoardView reads View.ProjectId, so the id must be set before the view asks for
		// its board.
		View.SetProjectId(projectId);
		View.WithCommand(new ProjectWorkspaceViewCommand(GetProjectBoardView));
	}

	private IProjectBoardView GetProjectBoardView()
	{
		return _projectBoardFactory(View.ProjectId, View.Workspace).View;
	}
}
