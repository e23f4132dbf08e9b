/*
 * Adapts a delegate into IProjectWorkspaceViewCommand, falling back to the interface's default
 * body when no delegate is given.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.MasterProject.Views.ProjectBoard;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectWorkspace;

public class ProjectWorkspaceViewCommand : IProjectWorkspaceViewCommand
{
	private readonly Func<IProjectBoardView> _getProjectBoardView;
	/// <summary>
	/// This field is typed as the interface because default interface members can only be called
	/// through an interface-typed reference.
	/// </summary>
	private readonly IProjectWorkspaceViewCommand _impl = new DefaultImplementation();

	public ProjectWorkspaceViewCommand(Func<IProjectBoardView> getProjectBoardView = null!)
	{
		_getProjectBoardView = getProjectBoardView ?? _impl.GetProjectBoardView;
	}

	public IProjectBoardView GetProjectBoardView()
	{
		return _getProjectBoardView();
	}

	private class DefaultImplementation : IProjectWorkspaceViewCommand, ICommand
	{
	}
}
