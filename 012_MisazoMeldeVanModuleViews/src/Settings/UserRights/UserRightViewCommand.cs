/*
 * Implements IUserRightViewCommand by delegation. Each interface member forwards to a delegate
 * given to the constructor, and any delegate left null falls back to the interface's default body
 * through a nested class with no members of its own. A presenter can therefore pass, by name, only
 * the operations it handles, and the rest keep their defaults. The fields are fixed at
 * construction, so changing behavior means building a new instance.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.AzureAd;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectManager;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.RoleManager;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights;

public class UserRightViewCommand : IUserRightViewCommand
{
    /// <summary>
    /// Each field holds either the caller's delegate or a default bound to _impl, so none is null
    /// after construction.
    /// </summary>
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Func<Task> _syncRolesAsync;
    private readonly Func<UserProject, Task> _deleteUserProjectAsync;
    private readonly Func<Guid, Guid[], User, Task> _saveUserProjectAsync;
    private readonly Func<IProjectManagerView> _getProjectManagerView;
    private readonly Func<User, Task> _saveUserAsync;
    private readonly Func<User, Task> _syncUserProjectsAsync;
    private readonly Func<List<User>, Task> _syncAllUserProjectsAsync;
    private readonly Func<Task> _loadUsersAsync;
    private readonly Func<IAzureAdView> _getAzureAdView;
    private readonly Func<IProjectsSelectorView> _getProjectsSelectorView;
    private readonly Func<Guid, bool> _isUserLoggedIn;
    private readonly Func<IRoleManagerView> _getRoleManagerView;
    /// <summary>
    /// Calls made through this interface-typed field reach the default interface methods, which the
    /// nested class inherits but cannot expose as its own members.
    /// </summary>
    private readonly IUserRightViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Every parameter defaults to null so callers can pass named arguments; null! only silences
    /// nullable warnings, and the body replaces each null.
    /// </summary>
    public UserRightViewCommand(
        Func<Task> viewReadyAsync = null!,
        Func<Right, bool> hasWriteRight = null!,
        Func<Task> syncRolesAsync = null!,
        Func<UserProject, Task> deleteUserProjectAsync = null!,
        Func<Guid, Guid[], User, Task> saveUserProjectAsync = null!,
        Func<IProjectManagerView> getProjectManagerView = null!,
        Func<User, Task> saveUserAsync = null!,
        Func<User, Task> syncUserProjectsAsync = null!,
        Func<List<User>, Task> syncAllUserProjectsAsync = null!,
        Func<Task> loadUsersAsync = null!,
        Func<IAzureAdView> getAzureAdView = null!,
        Func<IProjectsSelectorView> getProjectsSelectorView = null!,
        Func<Guid, bool> isUserLoggedIn = null!,
        Func<IRoleManagerView> getRoleManagerView = null!)
    {
        // Method groups on _impl create delegates to the default interface bodies, so a
        // viewReadyAsync of null makes ViewReadyAsync run the interface default.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
        _syncRolesAsync = syncRolesAsync ?? _impl.SyncRolesAsync;
        _deleteUserProjectAsync = deleteUserProjectAsync ?? _impl.DeleteUserProjectAsync;
        _saveUserProjectAsync = saveUserProjectAsync ?? _impl.SaveUserProjectAsync;
        _getProjectManagerView = getProjectManagerView ?? _impl.GetProjectManagerView;
        _saveUserAsync = saveUserAsync ?? _impl.SaveUserAsync;
        _syncUserProjectsAsync = syncUserProjectsAsync ?? _impl.SyncUserProjectsAsync;
        _syncAllUserProjectsAsync = syncAllUserProjectsAsync ?? _impl.SyncAllUserProjectsAsync;
        _loadUsersAsync = loadUsersAsync ?? _impl.LoadUsersAsync;
        _getAzureAdView = getAzureAdView ?? _impl.GetAzureAdView;
        _getProjectsSelectorView = getProjectsSelectorView ?? _impl.GetProjectsSelectorView;
        _isUserLoggedIn = isUserLoggedIn ?? _impl.IsUserLoggedIn;
        // Adding an interface member needs a matching field, optional parameter, fallback line and
        // forwarding method here.
        _getRoleManagerView = getRoleManagerView ?? _impl.GetRoleManagerView;
    }

    /// <summary>
    /// Each member calls only its stored delegate, so a delegate that was passed in fully replaces
    /// the default, including any exception it throws.
    /// </summary>
    public Task ViewReadyAsync() => _viewReadyAsync();
    public bool HasWriteRight(Right right) => _hasWriteRight(right);
    public Task SyncRolesAsync() => _syncRolesAsync();
    public Task DeleteUserProjectAsync(UserProject userProject) => _deleteUserProjectAsync(userProject);
    public Task SaveUserProjectAsync(Guid projectId, Guid[] roleIds, User user) => _saveUserProjectAsync(projectId, roleIds, user);
    public IProjectManagerView GetProjectManagerView() => _getProjectManagerView();
    public Task SaveUserAsync(User user) => _saveUserAsync(user);
    public Task SyncUserProjectsAsync(User user) => _syncUserProjectsAsync(user);
    public Task SyncAllUserProjectsAsync(List<User> users) => _syncAllUserProjectsAsync(users);
    public Task LoadUsersAsync() => _loadUsersAsync();
    public IAzureAdView GetAzureAdView() => _getAzureAdView();
    public IProjectsSelectorView GetProjectsSelectorView() => _getProjectsSelectorView();
    public bool IsUserLoggedIn(Guid userId) => _isUserLoggedIn(userId);
    public IRoleManagerView GetRoleManagerView() => _getRoleManagerView();

    /// <summary>
    /// Declares no members, so every call on it uses the interface defaults; this compiles only
    /// while every member of IUserRightViewCommand has a default body.
    /// </summary>
    private class DefaultImplementation : IUserRightViewCommand;
}
