/*
 * Defines the two calls the project-linker dialog makes. The default bodies give a
 * ProjectsSelectorView with its own default command and a blank Project.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;

namespace Misazo.MeldeVan.MasterProject.Views.ProjectLinker;

[DelegatingContractImplementation]
public partial interface IProjectLinkerViewCommand : ICommand
{
    IProjectsSelectorView GetProjectsSelectorView()
    {
        return new ProjectsSelectorView(new ProjectsSelectorViewCommand());
    }

    /// <summary>
    /// The default ignores all three arguments and returns a new blank Project.
    /// </summary>
    Task<Project> CreateMasterProjectAsync(
        string name,
        string number,
        Guid[] subprojectIds)
    {
        return Task.FromResult<Project>(new Project());
    }
}
