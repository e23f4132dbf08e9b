/*
 * Exercises user registration and role handling through the mediator on an AppHost. Each test
 * seeds its database in its own context, sends commands, then reads the outcome back in a fresh
 * context. The first user of a tenant is expected to get the admin and project roles. A later user
 * of the same tenant gets no roles. An existing inactive user keeps IsActive false while its
 * username is overwritten. The last test checks that roles removed through the users screen stop
 * granting rights in the permission query.
 */
using Misazo.MeldeVan.Application.User.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

public class UserTests
{
    [Fact]
    public async Task FirstUserOfATenantIsRegisteredAsAdministrator()
    {
        using var app = new AppHost();
        await using (var db = app.Db())
        {
            // The tenant must exist before RegisterUser runs, because the first-user check is per
            // tenant; it is saved and its context disposed so the handler sees committed data.
            db.Track(new Domain.Entities.Tenant { Id = app.User.TenantId, Name = "Tenant" });
            await db.SaveChangesAsync();
        }

        var result = await app.Mediator.Send(new RegisterUser(app.User));

        Assert.True(result.IsActive);
        await using var check = app.Db();
        // A fresh context reads what was stored rather than anything the seeding or handler
        // contexts still hold.
        var user = await check.User.Include(c => c.UserRole).SingleAsync(c => c.Id == app.User.Id);
        Assert.Equal(app.User.Username, user.Username);
        // Both sides are ordered, so the assertion ignores the order in which the role rows were
        // written.
        Assert.Equal(new[] { Role.AdminRoleId, Role.ProjectRoleId }.Order(), user.UserRole.Select(c => c.RoleId).Order());
        // The test expects exactly four roles to be stored once the first user has registered.
        Assert.Equal(4, await check.Role.CountAsync());
    }

    [Fact]
    public async Task SecondUserOfATenantGetsNoRoles()
    {
        using var app = new AppHost();
        await using (var db = app.Db())
        {
            db.Track(new Domain.Entities.Tenant { Id = app.User.TenantId, Name = "Tenant" });
            // An active user already in the same tenant means app.User is no longer the first, so
            // no UserRole rows are expected for it.
            db.Track(new Domain.Entities.User { Id = Guid.CreateVersion7(), Username = "other", TenantId = app.User.TenantId, IsActive = true });
            await db.SaveChangesAsync();
        }

        await app.Mediator.Send(new RegisterUser(app.User));

        await using var check = app.Db();
        Assert.False(await check.UserRole.AnyAsync(c => c.UserId == app.User.Id));
    }

    [Fact]
    public async Task DisabledUserStaysDisabledWhenSigningInAgain()
    {
        using var app = new AppHost();
        await using (var db = app.Db())
        {
            // Stored under app.User's Id with a different name and IsActive false, so RegisterUser
            // meets an existing row instead of creating one.
            db.Track(new Domain.Entities.User { Id = app.User.Id, Username = "old name", TenantId = app.User.TenantId, IsActive = false });
            await db.SaveChangesAsync();
        }

        var result = await app.Mediator.Send(new RegisterUser(app.User));

        Assert.False(result.IsActive);
        await using var check = app.Db();
        // SingleAsync also proves that registering again added no second user row.
        Assert.Equal(app.User.Username, (await check.User.SingleAsync()).Username);
    }

    /// <summary>
    /// The users screen unticks every role of the first user (an administrator): the removed roles are
    /// soft-deleted, and the handlers' context (the shell's) no longer reaches them through the role.
    /// </summary>
    [Fact]
    public async Task RemovedRoleGrantsNothing()
    {
        using var app = new AppHost(sqlite: true);
        await using (var db = app.Db())
        {
            db.Track(new Domain.Entities.Tenant { Id = app.User.TenantId, Name = "Tenant" });
            await db.SaveChangesAsync();
        }
        await app.Mediator.Send(new RegisterUser(app.User));
        Assert.True((await app.Mediator.Send(new GetUserPermission(app.User.Id))).IsAdmin);

        var user = Assert.Single(await app.Mediator.Send(new GetUsers(c => c.Id == app.User.Id)));
        // An empty RoleIds list unticks every role, including the admin role that was confirmed
        // just above.
        user.RoleIds = [];
        await app.Mediator.Send(new SaveUserWithRoles(user));

        // HasAnyRight being false shows that no right is still reached through the removed roles.
        Assert.False((await app.Mediator.Send(new GetUserPermission(app.User.Id))).HasAnyRight());
    }
}
