using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectManager;

/// <summary>
/// Reads the projects and saves a changed one; the defaults list nothing and save nothing.
/// </summary>
[DelegatingContractImplementation]
public interface IProjectManagerViewCommand : ICommand
{
    public Task<List<Project>> GetProjectsAsync() => Task.FromResult(new List<Project>());

    public Task SaveProjectAsync(Project project) => Task.CompletedTask;
}
