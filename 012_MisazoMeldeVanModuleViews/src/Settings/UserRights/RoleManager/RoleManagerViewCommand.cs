/*
 * Turns optional delegates into the role manager command contract. Any handler left out of the
 * constructor falls back to the interface's default member, reached through a private memberless
 * implementation.
 */
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.CompositeUI.Presentation;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.RoleManager;

public class RoleManagerViewCommand : IRoleManagerViewCommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Guid, Task<bool>> _isRoleInUseAsync;
    private readonly Func<List<Role>, Task<int>> _saveRolesAsync;
    /// <summary>
    /// The field initialiser runs before the constructor body, so the fallbacks below can bind to
    /// its members.
    /// </summary>
    private readonly IRoleManagerViewCommand _impl = new DefaultImplementation();

    public RoleManagerViewCommand(Func<Task>? viewReadyAsync = null, Func<Guid, Task<bool>>? isRoleInUseAsync = null, Func<List<Role>, Task<int>>? saveRolesAsync = null)
    {
        // Because the nested class declares nothing, these method groups bind to the interface's
        // default members.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _isRoleInUseAsync = isRoleInUseAsync ?? _impl.IsRoleInUseAsync;
        _saveRolesAsync = saveRolesAsync ?? _impl.SaveRolesAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();

    public Task<bool> IsRoleInUseAsync(Guid roleId) => _isRoleInUseAsync(roleId);

    public Task<int> SaveRolesAsync(List<Role> roles) => _saveRolesAsync(roles);

    /// <summary>
    /// It has no members, so every call made through it reaches the defaults defined on
    /// IRoleManagerViewCommand.
    /// </summary>
    private class DefaultImplementation : IRoleManagerViewCommand;
}
