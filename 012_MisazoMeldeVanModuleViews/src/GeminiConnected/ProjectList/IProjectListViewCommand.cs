/*
 * Defines the operations a project list view can ask for, each with a default body that returns an
 * empty or newly built result, so an implementer overrides only what it needs.
 * ProjectListPresenter supplies all four through ProjectListViewCommand.
 */
using OneOf;
using Misazo.MeldeVan.Application.GeminiConnected.Command;
using Misazo.MeldeVan.Application.GeminiConnected.Models;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.CreateProject;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList.Models;
using Project = Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList.Models.Project;

namespace Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList;

// Provide delegators for default implementation.

[DelegatingContractImplementation]
public interface IProjectListViewCommand : ICommand
{
    public Task<Project[]> GetProjectsAsync(bool userProjects) => Task.FromResult(Array.Empty<Project>());
    /// <summary>
    /// The default ignores the project argument and builds a fresh view with a default command.
    /// </summary>
    public ICreateProjectView CreateProject(Misazo.MeldeVan.Domain.Entities.Project project) => new CreateProjectView(new CreateProjectViewCommand());
    public Task<DownloadProjectResult> DownloadProjectAsync(Guid geminiConnectedProjectId) => Task.FromResult(new DownloadProjectResult());
    /// <summary>
    /// The default returns a default-constructed result rather than null, even though the return
    /// type allows null.
    /// </summary>
    public Task<ProjectLinkingResult?> LinkAsync(Guid geminiConnectedProjectId, Guid meldeVanProjectId) => Task.FromResult<ProjectLinkingResult?>(new ());
}
