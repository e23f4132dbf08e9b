/*
 * Declares the three calls the role manager view makes to its presenter; each has a default body
 * that does nothing, reports the role as unused, or reports zero saved roles.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.UserRights.RoleManager;

[DelegatingContractImplementation]
public interface IRoleManagerViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;
    Task<bool> IsRoleInUseAsync(Guid roleId) => Task.FromResult(false);
    Task<int> SaveRolesAsync(List<Role> roles) => Task.FromResult(0);
}
