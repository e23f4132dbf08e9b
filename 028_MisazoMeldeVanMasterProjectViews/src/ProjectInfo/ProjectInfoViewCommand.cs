/*
 * Adapts up to five optional delegates into an IProjectInfoViewCommand for the project info view.
 * The operations cover loading the master project, saving a project, getting a projects selector
 * view, assembling a master project from sub-project ids and removing one sub-project. The
 * constructor binds each null argument to the matching default member of the interface through an
 * empty DefaultImplementation. Every public method therefore has a delegate to call.
 */
using Misazo.MeldeVan.Application.MasterProject.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;
using Misazo.MeldeVan.MasterProject.Views.ProjectInfo;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectInfo;

public class ProjectInfoViewCommand : IProjectInfoViewCommand, ICommand
{
    private readonly Func<Task<Application.MasterProject.Query.MasterProject>> _getMasterProjectAsync;
    private readonly Func<Project, Task> _saveProjectAsync;
    private readonly Func<IProjectsSelectorView> _getProjectsSelectorView;
    private readonly Func<Guid[], Task> _assembleMasterProjectAsync;
    private readonly Func<Guid, Task<bool>> _removeSubProjectAsync;
    
    /// <summary>
    /// Declared as the interface type, since default interface members are not reachable through a
    /// class-typed reference.
    /// </summary>
    private readonly IProjectInfoViewCommand _impl = new DefaultImplementation();
    
    public ProjectInfoViewCommand(
        Func<Task<Application.MasterProject.Query.MasterProject>>? getMasterProjectAsync = default,
        Func<Project, Task>? saveProjectAsync = default,
        Func<IProjectsSelectorView>? getProjectsSelectorView = default,
        Func<Guid[], Task>? assembleMasterProjectAsync = default,
        Func<Guid, Task<bool>>? removeSubProjectAsync = default)
    {
        _getMasterProjectAsync = getMasterProjectAsync ?? _impl.GetMasterProjectAsync;
        _saveProjectAsync = saveProjectAsync ?? _impl.SaveProjectAsync;
        _getProjectsSelectorView = getProjectsSelectorView ?? _impl.GetProjectsSelectorView;
        _assembleMasterProjectAsync = assembleMasterProjectAsync ?? _impl.AssembleMasterProjectAsync;
        _removeSubProjectAsync = removeSubProjectAsync ?? _impl.RemoveSubProjectAsync;
    }
    
    public Task<Application.MasterProject.Query.MasterProject> GetMasterProjectAsync() => _getMasterProjectAsync();
    public Task SaveProjectAsync(Project project) => _saveProjectAsync(project);
    public IProjectsSelectorView GetProjectsSelectorView() => _getProjectsSelectorView();
    public Task AssembleMasterProjectAsync(Guid[] subprojectIds) => _assembleMasterProjectAsync(subprojectIds);
    public Task<bool> RemoveSubProjectAsync(Guid subProjectId) => _removeSubProjectAsync(subProjectId);

    /// <summary>
    /// The empty body compiles only because the interface gives default bodies to all its members;
    /// a new member without one would stop this class compiling.
    /// </summary>
    private class DefaultImplementation : IProjectInfoViewCommand
    {
        
    }
}
