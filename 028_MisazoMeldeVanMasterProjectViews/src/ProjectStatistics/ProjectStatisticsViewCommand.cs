/*
 * Implements the project-statistics command by forwarding to two delegates. Either delegate can be
 * left out. Each missing one falls back to the matching method of an empty nested class, which
 * resolves to the interface's default implementation.
 */
namespace Misazo.MeldeVan.MasterProject.Views.ProjectStatistics;

public class ProjectStatisticsViewCommand : IProjectStatisticsViewCommand
{
    private readonly IProjectStatisticsViewCommand _impl = new DefaultImplementation();
    private readonly Func<Task<Application.Common.Models.ProjectStatistics>> _getProjectStatisticsAsync;
    private readonly Action<Guid> _openProject;

    public ProjectStatisticsViewCommand(
        Func<Task<Application.Common.Models.ProjectStatistics>>? getProjectStatisticsAsync = null,
        Action<Guid>? openProject = null)
    {
        _getProjectStatisticsAsync = getProjectStatisticsAsync ?? _impl.GetProjectStatisticsAsync;
        // Fallbacks are bound once here, so OpenProject and GetProjectStatisticsAsync never check
        // for null.
        _openProject = openProject ?? _impl.OpenProject;
    }

    public Task<Application.Common.Models.ProjectStatistics> GetProjectStatisticsAsync()
    {
        return _getProjectStatisticsAsync();
    }

    public void OpenProject(Guid projectId)
    {
        _openProject(projectId);
    }

    private class DefaultImplementation : IProjectStatisticsViewCommand
    {
    }
}
