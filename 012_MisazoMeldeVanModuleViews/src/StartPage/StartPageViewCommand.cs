/*
 * Adapts a set of optional delegates into an IStartPageViewCommand, so a caller supplies only the
 * start page actions it needs. Each constructor parameter is read once, at construction, into a
 * readonly field. A null parameter is replaced by the matching method of a fresh
 * DefaultImplementation, which has no members of its own and so runs the interface's default body.
 * Each public method then only invokes its field, so behaviour is fixed for the object's lifetime
 * and a supplied delegate replaces the default entirely rather than wrapping it.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Views.CreateProject;
using Misazo.MeldeVan.Module.Views.GeminiConnected.ProjectList;
using Misazo.MeldeVan.Application.Common.Interfaces;

namespace Misazo.MeldeVan.Module.Views.StartPage;

/// <summary>
/// Every parameter defaults to null, so new StartPageViewCommand(fire: handler) replaces only Fire
/// and leaves all other members on their interface defaults.
/// </summary>
public class StartPageViewCommand(
    Func<Task>? viewReadyAsync = null,
    Func<Task<IProjectListView>>? getGeminiProjectsViewAsync = null,
    Func<ICreateProjectView>? getCreateProjectView = null,
    Func<ProjectRecentOpen, Task>? saveProjectRecentOpenAsync = null,
    Func<Right, bool>? hasReadRight = null,
    Func<Right, bool>? hasProjectReadRight = null,
    Func<bool>? hasProjectAnyRight = null,
    Action<Project>? openProject = null,
    Func<Guid, bool, Task>? openProjectByIdAsync = null,
    Action? showOpenProjectView = null,
    Action<string, object?>? fire = null,
    Func<Task<string>>? getTenantDisplayNameAsync = null,
    Func<Task>? sighInToGeminiConnectedAsync = null,
    Func<Task>? sighOutFromGeminiConnectedAsync = null,
    Func<Task>? signOutFromMeldeVanAsync = null,
    Action? showHelp = null,
    Action? showGeminiConnectedTrace = null,
    Func<IModuleSettings>? getModuleSettings = null,
    Func<Task<string?>>? getLogoUrlAsync = null,
    Action? stopApplication = null,
    Func<string>? getFeedbackUri = null,
    Func<ICustomerList>? getCustomerList = null,
    Func<string>? getPrereleaseIdentifier = null
) : IStartPageViewCommand
{
    /// <summary>
    /// The cast is required because default interface members are reachable only through the
    /// interface type, not through DefaultImplementation itself; the method group then binds to
    /// that instance.
    /// </summary>
    private readonly Func<Task> _viewReadyAsync = viewReadyAsync ?? ((IStartPageViewCommand)new DefaultImplementation()).ViewReadyAsync;

    /// <summary>
    /// Each fallback builds its own DefaultImplementation instance, so no instance is shared
    /// between fields.
    /// </summary>
    private readonly Func<Task<IProjectListView>> _getGeminiProjectsViewAsync =
        getGeminiProjectsViewAsync ?? ((IStartPageViewCommand)new DefaultImplementation()).GetGeminiProjectsViewAsync;

    private readonly Func<ICreateProjectView> _getCreateProjectView =
        getCreateProjectView ?? ((IStartPageViewCommand)new DefaultImplementation()).GetCreateProjectView;

    private readonly Func<ProjectRecentOpen, Task> _saveProjectRecentOpenAsync =
        saveProjectRecentOpenAsync ?? ((IStartPageViewCommand)new DefaultImplementation()).SaveProjectRecentOpenAsync;

    /// <summary>
    /// Passing hasReadRight: r =&gt; true makes HasReadRight answer true for every Right, while
    /// HasProjectReadRight, which has its own field, keeps its default.
    /// </summary>
    private readonly Func<Right, bool> _hasReadRight = hasReadRight ?? ((IStartPageViewCommand)new DefaultImplementation()).HasReadRight;

    private readonly Func<Right, bool> _hasProjectReadRight =
        hasProjectReadRight ?? ((IStartPageViewCommand)new DefaultImplementation()).HasProjectReadRight;

    private readonly Func<bool> _hasProjectAnyRight = hasProjectAnyRight ?? ((IStartPageViewCommand)new DefaultImplementation()).HasProjectAnyRight;

    private readonly Action<Project> _openProject = openProject ?? ((IStartPageViewCommand)new DefaultImplementation()).OpenProject;

    private readonly Func<Guid, bool, Task> _openProjectByIdAsync =
        openProjectByIdAsync ?? ((IStartPageViewCommand)new DefaultImplementation()).OpenProjectByIdAsync;

    private readonly Action _showOpenProjectView = showOpenProjectView ?? ((IStartPageViewCommand)new DefaultImplementation()).ShowOpenProjectView;

    /// <summary>
    /// Both the event name and the nullable argument reach the chosen delegate unchanged.
    /// </summary>
    private readonly Action<string, object?> _fire = fire ?? ((IStartPageViewCommand)new DefaultImplementation()).Fire;

    private readonly Func<Task<string>> _getTenantDisplayNameAsync =
        getTenantDisplayNameAsync ?? ((IStartPageViewCommand)new DefaultImplementation()).GetTenantDisplayNameAsync;

    /// <summary>
    /// The SighIn and SighOut members implement interface members of the same names, so renaming
    /// the methods here alone stops the class compiling.
    /// </summary>
    private readonly Func<Task> _sighInToGeminiConnectedAsync =
        sighInToGeminiConnectedAsync ?? ((IStartPageViewCommand)new DefaultImplementation()).SighInToGeminiConnectedAsync;

    private readonly Func<Task> _sighOutFromGeminiConnectedAsync =
        sighOutFromGeminiConnectedAsync ?? ((IStartPageViewCommand)new DefaultImplementation()).SighOutFromGeminiConnectedAsync;

    private readonly Func<Task> _signOutFromMeldeVanAsync =
        signOutFromMeldeVanAsync ?? ((IStartPageViewCommand)new DefaultImplementation()).SignOutFromMeldeVanAsync;

    private readonly Action _showHelp = showHelp ?? ((IStartPageViewCommand)new DefaultImplementation()).ShowHelp;

    private readonly Action _showGeminiConnectedTrace = showGeminiConnectedTrace ?? ((IStartPageViewCommand)new DefaultImplementation()).ShowGeminiConnectedTrace;

    /// <summary>
    /// The delegate runs on each GetModuleSettings call, so a supplied delegate may return a
    /// different IModuleSettings each time.
    /// </summary>
    private readonly Func<IModuleSettings> _getModuleSettings =
        getModuleSettings ?? ((IStartPageViewCommand)new DefaultImplementation()).GetModuleSettings;

    private readonly Func<Task<string?>> _getLogoUrlAsync = getLogoUrlAsync ?? ((IStartPageViewCommand)new DefaultImplementation()).GetLogoUrlAsync;

    private readonly Action _stopApplication = stopApplication ?? ((IStartPageViewCommand)new DefaultImplementation()).StopApplication;

    private readonly Func<string> _getFeedbackUri = getFeedbackUri ?? ((IStartPageViewCommand)new DefaultImplementation()).GetFeedbackUri;

    private readonly Func<ICustomerList> _getCustomerList = getCustomerList ?? ((IStartPageViewCommand)new DefaultImplementation()).GetCustomerList;

    private readonly Func<string> _getPrereleaseIdentifier =
        getPrereleaseIdentifier ?? ((IStartPageViewCommand)new DefaultImplementation()).GetPrereleaseIdentifier;

    private readonly IStartPageViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// The delegate's Task is returned without awaiting it, so an exception thrown before the
    /// delegate returns a Task surfaces here, and a faulted Task surfaces to whoever awaits it.
    /// </summary>
    public Task ViewReadyAsync()
    {
        return _viewReadyAsync();
    }

    public Task<IProjectListView> GetGeminiProjectsViewAsync()
    {
        return _getGeminiProjectsViewAsync();
    }

    public ICreateProjectView GetCreateProjectView()
    {
        return _getCreateProjectView();
    }

    public Task SaveProjectRecentOpenAsync(ProjectRecentOpen projectRecentOpen)
    {
        return _saveProjectRecentOpenAsync(projectRecentOpen);
    }

    public bool HasReadRight(Right right)
    {
        return _hasReadRight(right);
    }

    public bool HasProjectReadRight(Right right)
    {
        return _hasProjectReadRight(right);
    }

    public bool HasProjectAnyRight()
    {
        return _hasProjectAnyRight();
    }

    public void OpenProject(Project project)
    {
        _openProject(project);
    }

    /// <summary>
    /// Both arguments pass through unchanged; their meaning is left to the supplied delegate or the
    /// interface default.
    /// </summary>
    public Task OpenProjectByIdAsync(Guid projectId, bool openGc)
    {
        return _openProjectByIdAsync(projectId, openGc);
    }

    public void ShowOpenProjectView()
    {
        _showOpenProjectView();
    }

    public void Fire(string eventName, object? args)
    {
        _fire(eventName, args);
    }

    public Task<string> GetTenantDisplayNameAsync()
    {
        return _getTenantDisplayNameAsync();
    }

    public Task SighInToGeminiConnectedAsync()
    {
        return _sighInToGeminiConnectedAsync();
    }

    public Task SighOutFromGeminiConnectedAsync()
    {
        return _sighOutFromGeminiConnectedAsync();
    }

    public Task SignOutFromMeldeVanAsync()
    {
        return _signOutFromMeldeVanAsync();
    }

    public void ShowHelp()
    {
        _showHelp();
    }

    public void ShowGeminiConnectedTrace()
    {
        _showGeminiConnectedTrace();
    }

    public IModuleSettings GetModuleSettings()
    {
        return _getModuleSettings();
    }

    public Task<string?> GetLogoUrlAsync()
    {
        return _getLogoUrlAsync();
    }

    /// <summary>
    /// Only the delegate runs; nothing here acts after it or checks its outcome.
    /// </summary>
    public void StopApplication()
    {
        _stopApplication();
    }

    public string GetFeedbackUri()
    {
        return _getFeedbackUri();
    }

    public ICustomerList GetCustomerList()
    {
        return _getCustomerList();
    }

    /// <summary>
    /// Like the other getters, the string comes straight from the delegate with no caching or null
    /// check.
    /// </summary>
    public string GetPrereleaseIdentifier()
    {
        return _getPrereleaseIdentifier();
    }

    /// <summary>
    /// With no members of its own, it implements the interface purely through default members, so
    /// it compiles only while every IStartPageViewCommand member has a default body.
    /// </summary>
    private class DefaultImplementation : IStartPageViewCommand
    {
    }
}
