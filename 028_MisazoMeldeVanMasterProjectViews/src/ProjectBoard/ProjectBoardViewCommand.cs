/*
 * Wraps optional delegates as an IProjectBoardViewCommand, so a caller supplies only the
 * operations it needs. Each delegate left null falls back to the interface's default member,
 * reached through a DefaultImplementation that declares no members of its own. Those defaults
 * report no write access, make ShowView do nothing and return a freshly built statistics view.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.MasterProject.Views.ProjectStatistics;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectBoard;

public class ProjectBoardViewCommand : IProjectBoardViewCommand
{
    private readonly Func<Task<bool>> _hasWriteAccessAsync;
    private readonly Action<ProjectWorkspaceArgs> _showView;
    private readonly Func<IProjectStatisticsView> _getProjectStatisticsView;
    
    /// <summary>
    /// Typed as the interface because default interface members can only be called through an
    /// interface-typed reference.
    /// </summary>
    private readonly IProjectBoardViewCommand _impl = new DefaultImplementation();
    
    public ProjectBoardViewCommand(
        Func<Task<bool>>? hasWriteAccessAsync = default, 
        Action<ProjectWorkspaceArgs>? showView = default, 
        Func<IProjectStatisticsView>? getProjectStatisticsView = default)
    {
        _hasWriteAccessAsync = hasWriteAccessAsync ?? _impl.HasWriteAccessAsync;
        _showView = showView ?? _impl.ShowView;
        _getProjectStatisticsView = getProjectStatisticsView ?? _impl.GetProjectStatisticsView;
    }
    
    public Task<bool> HasWriteAccessAsync() => _hasWriteAccessAsync();
    
    public void ShowView(ProjectWorkspaceArgs workspaceArgs) => _showView(workspaceArgs);
    public IProjectStatisticsView GetProjectStatisticsView() => _getProjectStatisticsView();

    private class DefaultImplementation : IProjectBoardViewCommand
    {

    }
}

[Generator.DelegatingContractImplementation]
public partial interface IProjectBoardViewCommand : ICommand
{
    public Task<bool> HasWriteAccessAsync() => Task.FromResult(false);
    public void ShowView(ProjectWorkspaceArgs workspaceArgs) {}
    /// <summary>
    /// Each call builds a new statistics view with a no-op JSON serializer and a command given
    /// nulls.
    /// </summary>
    public IProjectStatisticsView GetProjectStatisticsView() => new ProjectStatisticsView(new LayoutManager("layout.txt", new NoOpJsonSerializer()), new ProjectStatisticsViewCommand(null, null));
}
