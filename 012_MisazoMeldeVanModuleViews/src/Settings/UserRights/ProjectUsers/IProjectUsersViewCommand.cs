/*
 * Declares what a project-users view can ask its owner to do. Each member has a do-nothing
 * default, so an implementation only needs to supply the calls it handles.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.Settings.UserRights.RoleManager;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.ProjectUsers;

[DelegatingContractImplementation]
public partial interface IProjectUsersViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;

    Task ProjectRolesChangedAsync(User user) => Task.CompletedTask;

    Task AddUserProjectAsync(User user) => Task.CompletedTask;

    Task DeleteUserProjectAsync(User user) => Task.CompletedTask;

    Task ProjectChangedAsync(Guid projectId) => Task.CompletedTask;

    /// <summary>
    /// Unless overridden, each call builds a new role manager view over a command given no
    /// handlers, so that command uses its own fallbacks.
    /// </summary>
    IRoleManagerView GetRoleManagerView() => new RoleManagerView(new RoleManagerViewCommand());
}
