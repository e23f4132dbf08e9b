/*
 * Presents a project workspace: the constructor stores the project id on the view and gives it a
 * command whose board-view request calls back into this presenter.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Module.Views.ProjectBoard;

namespace Misazo.MeldeVan.Module.Views.ProjectWorkspace;

public class ProjectWorkspacePresenter : Presenter<IProjectWorkspaceView>
{
    private readonly ProjectBoardFactory _projectBoardFactory;

    public ProjectWorkspacePresenter(Guid projectId, IProjectWorkspaceView view, ProjectBoardFactory projectBoardFactory)
        : base(view)
    {
        _projectBoardFactory = projectBoardFactory;

        View.SetProjectId(projectId);
        View.WithCommand(
            new ProjectWorkspaceViewCommand(
                GetProjectBoardView
            )
        );
    }
    /// <summary>
    /// Reads the project id and workspace from the view at call time, asks the factory for a board,
    /// and returns only that board's view.
    /// </summary>
    private IProjectBoardView GetProjectBoardView()
        => _projectBoardFactory(View.ProjectId, View.Workspace).View;
}
