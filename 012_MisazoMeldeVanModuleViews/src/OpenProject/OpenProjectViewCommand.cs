/*
 * Implements the open project view command by forwarding every call to a delegate chosen once at
 * construction. Each of the twenty optional constructor parameters, when supplied, replaces one
 * operation. When a parameter is left null, the matching member of a private DefaultImplementation
 * instance is bound instead. DefaultImplementation declares no members, so those fallbacks are the
 * member bodies that IOpenProjectViewCommand itself provides. The delegate fields are readonly, so
 * an instance's behaviour cannot change after it is built.
 */
using Microsoft.OpenApi;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Module.Views.CreateProject;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList;
using Misazo.MeldeVan.Module.Views.ProjectFilter;

namespace Misazo.MeldeVan.Module.Views.OpenProject;

/// <summary>
/// Implementation of the open project view commands.
/// </summary>
public class OpenProjectViewCommand : IOpenProjectViewCommand, ICommand
{
    /// <summary>
    /// Holds one delegate per interface member. Each is set exactly once in the constructor, either
    /// to the caller's function or to the fallback bound from _impl.
    /// </summary>
    private readonly Func<Task> _viewReadyAsync;
    private readonly Action<Project> _openProject;
    private readonly Func<Task<IProjectListView>> _getGeminiProjectsViewAsync;
    private readonly Func<ICreateProjectView> _getCreateProjectView;
    private readonly Func<IProjectFilterView> _getProjectFilterView;
    private readonly Func<Project, Task<bool>> _hasLevelsAsync;
    /// <summary>
    /// The synchronous and asynchronous right checks are separate delegates, so overriding
    /// HasWriteRight does not change HasWriteRightAsync. A caller who wants both to agree must pass
    /// both.
    /// </summary>
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Func<Right, bool> _hasReadRight;
    private readonly Func<Project, Right, Task<bool>> _hasWriteRightAsync;
    private readonly Func<Project, Right, Task<bool>> _hasReadRightAsync;
    private readonly Action<Project> _exportToNs3459;
    private readonly Action<Project> _copyProject;
    private readonly Func<List<Project>, Task> _deleteProjectsAsync;
    private readonly Func<Project, Task> _updateProjectAsync;
    private readonly Action<Project> _fireProjectChanged;
    private readonly Func<Task<bool>> _isProjectCreatorAsync;
    private readonly Action<HelpChapters> _showHelp;
    private readonly Func<Project, Task> _disconnectFromSmartDokAsync;
    private readonly Action _showProjectLinker;
    private readonly Func<Task<IOpenApiSchema>> _getUserDefinedSchemaAsync;
    /// <summary>
    /// This field initializer runs before the constructor body, so _impl is already set when the
    /// constructor binds its members. Each OpenProjectViewCommand gets its own
    /// DefaultImplementation.
    /// </summary>
    private readonly IOpenProjectViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Because every parameter defaults to null, callers name only the operations they want to
    /// replace. For example, new OpenProjectViewCommand(openProject: p =&gt; opened = p) makes
    /// OpenProject record the project, while the other nineteen members keep their defaults.
    /// </summary>
    public OpenProjectViewCommand(
        Func<Task> viewReadyAsync = null,
        Action<Project> openProject = null,
        Func<Task<IProjectListView>> getGeminiProjectsViewAsync = null,
        Func<ICreateProjectView> getCreateProjectView = null,
        Func<IProjectFilterView> getProjectFilterView = null,
        Func<Project, Task<bool>> hasLevelsAsync = null,
        Func<Right, bool> hasWriteRight = null,
        Func<Right, bool> hasReadRight = null,
        Func<Project, Right, Task<bool>> hasWriteRightAsync = null,
        Func<Project, Right, Task<bool>> hasReadRightAsync = null,
        Action<Project> exportToNs3459 = null,
        Action<Project> copyProject = null,
        Func<List<Project>, Task> deleteProjectsAsync = null,
        Func<Project, Task> updateProjectAsync = null,
        Action<Project> fireProjectChanged = null,
        Func<Task<bool>> isProjectCreatorAsync = null,
        Action<HelpChapters> showHelp = null,
        Func<Project, Task> disconnectFromSmartDokAsync = null,
        Action showProjectLinker = null,
        Func<Task<IOpenApiSchema>> getUserDefinedSchemaAsync = null)
    {
        // The ?? keeps the supplied delegate when it is non-null. Otherwise the method group
        // _impl.ViewReadyAsync is converted to a delegate bound to the _impl instance, so the
        // fallback is fixed here rather than looked up on each call. The same holds for each line
        // below.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _openProject = openProject ?? _impl.OpenProject;
        _getGeminiProjectsViewAsync = getGeminiProjectsViewAsync ?? _impl.GetGeminiProjectsViewAsync;
        _getCreateProjectView = getCreateProjectView ?? _impl.GetCreateProjectView;
        _getProjectFilterView = getProjectFilterView ?? _impl.GetProjectFilterView;
        _hasLevelsAsync = hasLevelsAsync ?? _impl.HasLevelsAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
        _hasReadRight = hasReadRight ?? _impl.HasReadRight;
        _hasWriteRightAsync = hasWriteRightAsync ?? _impl.HasWriteRightAsync;
        _hasReadRightAsync = hasReadRightAsync ?? _impl.HasReadRightAsync;
        _exportToNs3459 = exportToNs3459 ?? _impl.ExportToNs3459;
        _copyProject = copyProject ?? _impl.CopyProject;
        _deleteProjectsAsync = deleteProjectsAsync ?? _impl.DeleteProjectsAsync;
        _updateProjectAsync = updateProjectAsync ?? _impl.UpdateProjectAsync;
        _fireProjectChanged = fireProjectChanged ?? _impl.FireProjectChanged;
        _isProjectCreatorAsync = isProjectCreatorAsync ?? _impl.IsProjectCreatorAsync;
        _showHelp = showHelp ?? _impl.ShowHelp;
        _disconnectFromSmartDokAsync = disconnectFromSmartDokAsync ?? _impl.DisconnectFromSmartDokAsync;
        _showProjectLinker = showProjectLinker ?? _impl.ShowProjectLinker;
        _getUserDefinedSchemaAsync = getUserDefinedSchemaAsync ?? _impl.GetUserDefinedSchemaAsync;
    }

    /// <summary>
    /// Each member below only invokes its delegate and returns the result unchanged, with no checks
    /// or error handling of its own. An exception thrown by a supplied delegate reaches the caller
    /// directly.
    /// </summary>
    public Task ViewReadyAsync() => _viewReadyAsync();

    public void OpenProject(Project project) => _openProject(project);

    /// <summary>
    /// The task from the delegate is returned without being awaited here, so the caller awaits the
    /// delegate's own task.
    /// </summary>
    public Task<IProjectListView> GetGeminiProjectsViewAsync() => _getGeminiProjectsViewAsync();

    public ICreateProjectView GetCreateProjectView() => _getCreateProjectView();

    public IProjectFilterView GetProjectFilterView() => _getProjectFilterView();

    /// <summary>
    /// The project and right arguments pass to the delegates as given, including null.
    /// </summary>
    public Task<bool> HasLevelsAsync(Project project) => _hasLevelsAsync(project);

    public bool HasWriteRight(Right right) => _hasWriteRight(right);

    public bool HasReadRight(Right right) => _hasReadRight(right);

    public Task<bool> HasWriteRightAsync(Project project, Right right) => _hasWriteRightAsync(project, right);

    public Task<bool> HasReadRightAsync(Project project, Right right) => _hasReadRightAsync(project, right);

    public void ExportToNs3459(Project project) => _exportToNs3459(project);

    public void CopyProject(Project project) => _copyProject(project);

    /// <summary>
    /// The whole list goes to the delegate in one call, not one call per project.
    /// </summary>
    public Task DeleteProjectsAsync(List<Project> projects) => _deleteProjectsAsync(projects);

    public Task UpdateProjectAsync(Project project) => _updateProjectAsync(project);

    public void FireProjectChanged(Project project) => _fireProjectChanged(project);

    public Task<bool> IsProjectCreatorAsync() => _isProjectCreatorAsync();

    public void ShowHelp(HelpChapters chapter) => _showHelp(chapter);

    /// <summary>
    /// As with the other forwarders, whatever the delegate does with the project decides the
    /// outcome; this member only passes it on.
    /// </summary>
    public Task DisconnectFromSmartDokAsync(Project project) => _disconnectFromSmartDokAsync(project);

    public void ShowProjectLinker() => _showProjectLinker();

    public Task<IOpenApiSchema> GetUserDefinedSchemaAsync() => _getUserDefinedSchemaAsync();

    /// <summary>
    /// Default implementation of the Open Project View Command.
    /// </summary>
    private class DefaultImplementation : IOpenProjectViewCommand, ICommand;
}
