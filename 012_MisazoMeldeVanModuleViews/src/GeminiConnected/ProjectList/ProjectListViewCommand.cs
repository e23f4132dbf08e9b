/*
 * Implements IProjectListViewCommand by forwarding each call to a stored delegate. Any constructor
 * argument left null falls back to the matching member of an internal default instance, so a
 * caller can replace single operations and keep the rest.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.GeminiConnected.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Module.Views.CreateProject;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList.Models;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList;

public class ProjectListViewCommand : IProjectListViewCommand
{
    private readonly Func<bool, Task<Project[]>> _getProjectsAsync;

    private readonly Func<Misazo.MeldeVan.Domain.Entities.Project, ICreateProjectView> _createProject;

    private readonly Func<Guid, Task<DownloadProjectResult>> _downloadProjectAsync;

    private readonly Func<Guid, Guid, Task<ProjectLinkingResult>> _linkAsync;

    /// <summary>
    /// Field initializers run before the constructor body, so _impl already exists when the
    /// fallbacks below are bound to its methods.
    /// </summary>
    private readonly IProjectListViewCommand _impl = new DefaultImplementation();

    public ProjectListViewCommand(
        Func<bool, Task<Project[]>>? getProjectsAsync = null,
        Func<Misazo.MeldeVan.Domain.Entities.Project, ICreateProjectView>? createProject = null,
        Func<Guid, Task<DownloadProjectResult>>? downloadProjectAsync = null,
        Func<Guid, Guid, Task<ProjectLinkingResult>>? linkAsync = null)
    {
        // Each method group is bound to _impl here, once, at construction.
        _getProjectsAsync = getProjectsAsync ?? _impl.GetProjectsAsync;
        _createProject = createProject ?? _impl.CreateProject;
        _downloadProjectAsync = downloadProjectAsync ?? _impl.DownloadProjectAsync;
        _linkAsync = linkAsync ?? _impl.LinkAsync;
    }

    public Task<Project[]> GetProjectsAsync(bool userProjects) => _getProjectsAsync(userProjects);

    public ICreateProjectView CreateProject(Misazo.MeldeVan.Domain.Entities.Project project) => _createProject(project);

    public Task<DownloadProjectResult> DownloadProjectAsync(Guid geminiConnectedProjectId) =>
        _downloadProjectAsync(geminiConnectedProjectId);

    public Task<ProjectLinkingResult> LinkAsync(Guid geminiConnectedProjectId, Guid meldeVanProjectId) =>
        _linkAsync(geminiConnectedProjectId, meldeVanProjectId);

    /// <summary>
    /// Declares no members, so calls through _impl run the interface's own default method bodies.
    /// </summary>
    private class DefaultImplementation : IProjectListViewCommand
    {
    }
}
