/*
 * Defines the calls a project-info view makes, each with a default body: the master-project query
 * returns an empty object, saving and assembling finish at once without work, and removal reports
 * false. The selector view default builds a ProjectsSelectorView with a new default command.
 */
using Misazo.MeldeVan.Application.MasterProject.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectInfo;

[DelegatingContractImplementation]
public partial interface IProjectInfoViewCommand : ICommand
{
    Task<Application.MasterProject.Query.MasterProject> GetMasterProjectAsync()
    {
        return Task.FromResult(new Application.MasterProject.Query.MasterProject());
    }

    Task SaveProjectAsync(Project project)
    {
        return Task.CompletedTask;
    }

    IProjectsSelectorView GetProjectsSelectorView()
    {
        return new ProjectsSelectorView(new ProjectsSelectorViewCommand());
    }

    Task AssembleMasterProjectAsync(Guid[] subprojectIds)
    {
        return Task.CompletedTask;
    }

    /// <summary>
    /// The default returns false, so a caller that reads the result as success treats the removal
    /// as not done.
    /// </summary>
    Task<bool> RemoveSubProjectAsync(Guid subProjectId)
    {
        return Task.FromResult(false);
    }
}
