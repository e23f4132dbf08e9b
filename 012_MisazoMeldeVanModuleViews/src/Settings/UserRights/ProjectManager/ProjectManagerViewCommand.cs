/*
 * Carries the project manager's two operations, loading all projects and saving one, as delegates
 * fixed at construction. ProjectManagerPresenter passes both. A delegate left null falls back to
 * the contract's default body through the empty DefaultImplementation.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectManager;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class ProjectManagerViewCommand : IProjectManagerViewCommand
{
    private class DefaultImplementation : IProjectManagerViewCommand { }
    private readonly IProjectManagerViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task<List<Project>>> _getProjectsAsync;
    private readonly Func<Project, Task> _saveProjectAsync;

    public ProjectManagerViewCommand(
        Func<Task<List<Project>>>? getProjectsAsync = null,
        Func<Project, Task>? saveProjectAsync = null)
    {
        // _impl comes from its field initializer, which runs before this body, so every fallback
        // binds to a real instance.
        _getProjectsAsync = getProjectsAsync ?? _impl.GetProjectsAsync;
        _saveProjectAsync = saveProjectAsync ?? _impl.SaveProjectAsync;
    }

    public Task<List<Project>> GetProjectsAsync() => _getProjectsAsync();
    public Task SaveProjectAsync(Project project) => _saveProjectAsync(project);
}
