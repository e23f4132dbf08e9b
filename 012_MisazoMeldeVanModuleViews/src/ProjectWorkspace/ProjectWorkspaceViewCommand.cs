/*
 * Supplies the project board view through a delegate given at construction, or through the
 * interface's default GetProjectBoardView when no delegate is given.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.ProjectBoard;

namespace Misazo.MeldeVan.Module.Views.ProjectWorkspace;

public class ProjectWorkspaceViewCommand : IProjectWorkspaceViewCommand
{
    #region ICommand
    private readonly Func<IProjectBoardView> _getProjectBoardView;
    private readonly IProjectWorkspaceViewCommand _impl = new DefaultImplementation();

    public ProjectWorkspaceViewCommand(
        Func<IProjectBoardView> getProjectBoardView = default)
    {
        // The default member is reachable only through the interface, so the empty private class
        // serves as its receiver.
        _getProjectBoardView = getProjectBoardView ?? _impl.GetProjectBoardView;
    }

    public IProjectBoardView GetProjectBoardView() => _getProjectBoardView();

    private class DefaultImplementation : IProjectWorkspaceViewCommand
    {
    }
    #endregion
}
