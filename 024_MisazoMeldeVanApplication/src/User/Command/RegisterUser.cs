/*
 * Registers or refreshes a user from an IUser token and reports whether the stored user is active.
 * Predefined roles are validated first, then the user row is loaded or created and saved with the
 * token's name fields. Only a user created by this call can be granted the admin and project
 * roles. This happens when it is the only user of an existing tenant, or when another user with
 * the same username already holds both roles.
 */
using Mapster;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.User.Command;

public record RegisterUserResult(bool IsActive);

public record RegisterUser(IUser User) : IRequest<RegisterUserResult>;

public class RegisterUserHandler(IApplicationDbContext db, IRequestHandler<ValidatePredefinedRoles> validatePredefinedRolesHandler)
    : IRequestHandler<RegisterUser, RegisterUserResult>
{
    public async Task<RegisterUserResult> Handle(RegisterUser request, CancellationToken cancel)
    {
        // Runs before any user work; the roles granted later by id are the predefined ones this
        // validation covers.
        await validatePredefinedRolesHandler.Handle(new ValidatePredefinedRoles(), cancel).ConfigureAwait(false);

        var (user, isNew) = await GetOrCreateUserAsync(request.User, cancel).ConfigureAwait(false);
        // Existing users never get roles here. The || short-circuits, so the username check only
        // runs when the user is not alone in its tenant.
        if (isNew && (await IsSingleTenantUserAsync(user, cancel).ConfigureAwait(false) || await HasJoinedAdminRoleAsync(user, cancel).ConfigureAwait(false)))
        {
            await AssignAdministratorRightsAsync(user, cancel).ConfigureAwait(false);
        }

        return new RegisterUserResult(user.IsActive);
    }

    private async Task<(Domain.Entities.User, bool)> GetOrCreateUserAsync(IUser userToken, CancellationToken cancel)
    {
        var existing = await db.User.Where(c => c.Id == userToken.Id).FirstOrDefaultAsync(cancel).ConfigureAwait(false);
        // A new user starts active with the token's tenant; an existing row keeps its own IsActive
        // and TenantId.
        var user = existing ?? new Domain.Entities.User { Id = userToken.Id, IsActive = true, TenantId = userToken.TenantId };
        // Username and FullName are overwritten from the token on every call, for existing users
        // too.
        user.Username = userToken.Username;
        user.FullName = userToken.FullName;
        
        // isNew is read before the save below.
        var isNew = user.IsAdded();

        db.Track(user);
        await db.SaveChangesAsync(cancel).ConfigureAwait(false);

        return (user, isNew);
    }

    private async Task<bool> IsSingleTenantUserAsync(Domain.Entities.User user, CancellationToken cancel)
    {
        // A user without a tenant is never a single-tenant user.
        if (user.TenantId == null) return false;

        // The tenant must exist as a row; for example, a user whose tenant has no Tenant row gets
        // false here even if it is the tenant's only user.
        var tenantIsActive = await db.Tenant.Where(c => c.Id == user.TenantId.Value).AnyAsync(cancel).ConfigureAwait(false);
        if (tenantIsActive)
        {
            // True only when no other user shares this tenant, so the first user of an existing
            // tenant becomes administrator.
            var otherUsersInTenant = await db.User.Where(c => c.Id != user.Id && c.TenantId == user.TenantId.Value).AnyAsync(cancel).ConfigureAwait(false);
            return !otherUsersInTenant;
        }
        return false;
    }

    private async Task<bool> HasJoinedAdminRoleAsync(Domain.Entities.User user, CancellationToken cancel)
    {
        // Looks for a different user row with the same username that holds both the admin role and
        // the project role.
        var hasJoinedAdminRole =
            await db.User.Where(c =>
                 c.Id != user.Id &&
                 c.Username == user.Username &&
                 c.UserRole.Any(e => e.RoleId == Role.AdminRoleId) &&
                 c.UserRole.Any(e => e.RoleId == Role.ProjectRoleId)
                ).AnyAsync(cancel).ConfigureAwait(false);
        return hasJoinedAdminRole;
    }

    /// <summary>
    /// Adds two UserRole rows, admin and project, each with a new version-7 Guid, attaches them to
    /// the user's collection and saves them together in one SaveChangesAsync call.
    /// </summary>
    private async Task AssignAdministratorRightsAsync(Domain.Entities.User user, CancellationToken cancel)
    {
        //Create & give role admin if single tennant user or joined role admin.
        var role = new UserRole { Id = Guid.CreateVersion7(), UserId = user.Id, RoleId = Role.AdminRoleId };
        db.Track(role);

        //Create & give role prosjektleder if single tennant user or joined role admin
        var roleProject = new UserRole { Id = Guid.CreateVersion7(), UserId = user.Id, RoleId = Role.ProjectRoleId };
        db.Track(roleProject);
        user.UserRole.Add(role);
        user.UserRole.Add(roleProject);

        await db.SaveChangesAsync(cancel).ConfigureAwait(false);
    }
}
