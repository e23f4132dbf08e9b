using System;
using System.Threading.Tasks;
using Config.Net;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.CreateProject;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList;
using ICommand = Misazo.MeldeVan.CompositeUI.Presentation.ICommand;

namespace Misazo.MeldeVan.Module.Views.StartPage;
/// <summary>
/// This a ICommand&lt;Interface&gt; pattern of delegating command.
/// Composite command pattern promotes the Open/Closed Design Principle
/// (open for extension but closed for modification) and the Single Responsibility Principle.
/// The ICommand abstraction simplifies repetitive blocks of code and routes
/// commands to handlers without the View knowing about the Presenter.
/// Interface abstraction allows mock model behaviour for testing.
/// </summary>
[DelegatingContractImplementation]
public interface IStartPageViewCommand: ICommand
{
    /// <summary>
    /// Every member has a harmless default, so a presenter overrides only the handlers it needs and
    /// the view can call any member safely.
    /// </summary>
    Task ViewReadyAsync() { return Task.CompletedTask; }

    /// <summary>
    /// The default builds a project list view with an empty command, so nothing is loaded.
    /// </summary>
    async Task<IProjectListView> GetGeminiProjectsViewAsync()
    {
        await Task.CompletedTask;
        return new ProjectListView(command: new ProjectListViewCommand());
    }

    ICreateProjectView GetCreateProjectView()
    {
        return new CreateProjectView(new CreateProjectViewCommand());
    }

    Task SaveProjectRecentOpenAsync(ProjectRecentOpen projectRecentOpen) { return Task.CompletedTask; }
    /// <summary>
    /// The rights checks default to false, so features stay denied until a presenter supplies the
    /// real checks.
    /// </summary>
    bool HasReadRight(Right right) => false;
    bool HasProjectReadRight(Right right) => false;

    bool HasProjectAnyRight() => false;

    void OpenProject(Project project) { }

    Task OpenProjectByIdAsync(Guid projectId, bool openGc) { return Task.CompletedTask; }

    void ShowOpenProjectView() { }

    void Fire(string eventName, object args = null) { }

    /// <summary>
    /// The default is an empty string, so the start page shows no tenant name until a handler is
    /// provided.
    /// </summary>
    Task<string> GetTenantDisplayNameAsync() => Task.FromResult(string.Empty);

    Task SighInToGeminiConnectedAsync() { return Task.CompletedTask; }

    Task SighOutFromGeminiConnectedAsync() { return Task.CompletedTask; }

    Task SignOutFromMeldeVanAsync() { return Task.CompletedTask; }

    void ShowHelp() { }

    void ShowGeminiConnectedTrace() { }

    /// <summary>
    /// Builds settings with no configuration stores added, so each setting takes its declared
    /// default.
    /// </summary>
    IModuleSettings GetModuleSettings()
    {
        return new ConfigurationBuilder<IModuleSettings>().Build();
    }

    /// <summary>
    /// The default returns null, meaning no logo.
    /// </summary>
    Task<string> GetLogoUrlAsync() => Task.FromResult<string>(null);

    void StopApplication() { }

    /// <summary>
    /// The default is only a scheme with no host, so it is not a usable address.
    /// </summary>
    string GetFeedbackUri() => "https://";

    /// <summary>
    /// The default is an empty list, so callers never receive null.
    /// </summary>
    ICustomerList GetCustomerList() => new EmptyCustomerList();

    string GetPrereleaseIdentifier() => string.Empty;
}
