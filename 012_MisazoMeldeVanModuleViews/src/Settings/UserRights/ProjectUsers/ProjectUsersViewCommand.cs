/*
 * Bundles the operations ProjectUsersView calls for users, projects and the role manager as
 * delegates fixed at construction. A presenter passes the ones it handles. Any delegate left null
 * is bound to the interface's default body through the private DefaultImplementation, which can
 * stay empty only because every member has such a body. The wrappers forward arguments and results
 * unchanged, so the delegates see calls in the order the view makes them.
 */
using System;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.RoleManager;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectUsers;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class ProjectUsersViewCommand : IProjectUsersViewCommand
{
    private class DefaultImplementation : IProjectUsersViewCommand { }
    private readonly IProjectUsersViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<User, Task> _projectRolesChangedAsync;
    private readonly Func<User, Task> _addUserProjectAsync;
    private readonly Func<User, Task> _deleteUserProjectAsync;
    private readonly Func<Guid, Task> _projectChangedAsync;
    private readonly Func<IRoleManagerView> _getRoleManagerView;

    public ProjectUsersViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<User, Task>? projectRolesChangedAsync = null,
        Func<User, Task>? addUserProjectAsync = null,
        Func<User, Task>? deleteUserProjectAsync = null,
        Func<Guid, Task>? projectChangedAsync = null,
        Func<IRoleManagerView>? getRoleManagerView = null)
    {
        // _impl is created by its field initializer before this body runs, so every fallback
        // method group binds to a live instance.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _projectRolesChangedAsync = projectRolesChangedAsync ?? _impl.ProjectRolesChangedAsync;
        _addUserProjectAsync = addUserProjectAsync ?? _impl.AddUserProjectAsync;
        _deleteUserProjectAsync = deleteUserProjectAsync ?? _impl.DeleteUserProjectAsync;
        _projectChangedAsync = projectChangedAsync ?? _impl.ProjectChangedAsync;
        _getRoleManagerView = getRoleManagerView ?? _impl.GetRoleManagerView;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();
    public Task ProjectRolesChangedAsync(User user) => _projectRolesChangedAsync(user);
    /// <summary>
    /// The view calls this after the tick is set and calls DeleteUserProjectAsync after it is
    /// cleared, passing the same User row each time.
    /// </summary>
    public Task AddUserProjectAsync(User user) => _addUserProjectAsync(user);
    public Task DeleteUserProjectAsync(User user) => _deleteUserProjectAsync(user);
    public Task ProjectChangedAsync(Guid projectId) => _projectChangedAsync(projectId);
    /// <summary>
    /// The view disposes the dialog returned here after each use, so ownership passes to the caller
    /// on every call.
    /// </summary>
    public IRoleManagerView GetRoleManagerView() => _getRoleManagerView();
}
