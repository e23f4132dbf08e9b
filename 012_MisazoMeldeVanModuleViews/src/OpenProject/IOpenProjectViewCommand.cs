/*
 * Describes the actions an open-project view can ask of its controller: opening, copying,
 * deleting, updating and exporting projects, checking rights, and supplying the sub-views for the
 * project list, project creation and filtering. Every member has a default body, so an implementer
 * overrides only what it needs. The defaults do nothing, complete at once, return false, or build
 * a fresh view or an empty schema on each call.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.OpenApi;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Infrastructure.Constants;
using Misazo.MeldeVan.Module.Views.CreateProject;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList;
using Misazo.MeldeVan.Module.Views.ProjectFilter;

namespace Misazo.MeldeVan.Module.Views.OpenProject;

[DelegatingContractImplementation]
public interface IOpenProjectViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;
    void OpenProject(Project project) { }
    Task<IProjectListView> GetGeminiProjectsViewAsync()
        => Task.FromResult<IProjectListView>(new ProjectListView(new ProjectListViewCommand()));
    ICreateProjectView GetCreateProjectView() => new CreateProjectView(new CreateProjectViewCommand());
    IProjectFilterView GetProjectFilterView() => new ProjectFilterView(new ProjectFilterViewCommand());
    /// <summary>
    /// The level and rights checks default to false. A view wired to an implementation that does
    /// not override them treats every right as denied and every project as having no levels.
    /// </summary>
    Task<bool> HasLevelsAsync(Project project) => Task.FromResult(false);
    bool HasWriteRight(Right right) => false;
    bool HasReadRight(Right right) => false;
    Task<bool> HasWriteRightAsync(Project project, Right right) => Task.FromResult(false);
    Task<bool> HasReadRightAsync(Project project, Right right) => Task.FromResult(false);
    void ExportToNs3459(Project project) { }
    void CopyProject(Project project) { }
    Task DeleteProjectsAsync(List<Project> projects) => Task.CompletedTask;
    Task UpdateProjectAsync(Project project) => Task.CompletedTask;
    void FireProjectChanged(Project project) { }
    Task<bool> IsProjectCreatorAsync() => Task.FromResult(false);
    void ShowHelp(HelpChapters chapter) { }
    Task DisconnectFromSmartDokAsync(Project project) => Task.CompletedTask;
    void ShowProjectLinker() { }
    Task<IOpenApiSchema> GetUserDefinedSchemaAsync() => Task.FromResult<IOpenApiSchema>(new Microsoft.OpenApi.OpenApiSchema());
}
