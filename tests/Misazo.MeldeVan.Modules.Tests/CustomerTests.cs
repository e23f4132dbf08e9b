using System.Reflection;
using System.Runtime.CompilerServices;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Customer.Views.Customer;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Views.ProjectCustomerData;
using Xunit;

namespace Misazo.MeldeVan.Modules.Tests;

/// <summary>
/// The customer register's command: what the presenter does not supply falls back to safe defaults.
/// </summary>
public class CustomerTests
{
    [Fact]
    public async Task Command_WithoutDelegates_IsReadOnlyAndEmpty()
    {
        var command = new CustomerViewCommand();

        Assert.False(await command.HasWriteAccessAsync());
        Assert.Empty(await command.GetResourceGroupsAsync());
        Assert.NotNull(await command.GetUserDefinedSchemaAsync());
    }

    [Fact]
    public async Task Command_UsesPresenterDelegates()
    {
        var command = new CustomerViewCommand(hasWriteAccessAsync: () => Task.FromResult(true), getMessagePrefix: () => "K");

        Assert.True(await command.HasWriteAccessAsync());
        Assert.Equal("K", command.GetMessagePrefix());
    }

    private sealed class User(Guid id) : IUser
    {
        public Guid Id => id;
        public Guid TenantId => Guid.Empty;
        public string Username => "user";
        public string FullName => "User";
        public bool IsHomeTenant => true;
    }

    /// <summary>
    /// The addition screen's contacts tab (ProjectCustomerDataPresenter opened for an addition): a
    /// user with the additions write right may edit the addition's customer data. The presenter's
    /// constructor needs its WinForms view, so it is made without it and given what it keeps.
    /// </summary>
    [Fact]
    public async Task AdditionCustomerData_IsWritableWithTheAdditionsRight()
    {
        using var module = new ModuleDb();
        await module.AddAsync(new Role { Id = Guid.NewGuid(), Name = "Additions", ApplyToAllUsers = true,
            ReadRight = (long)Right.ProjectAdditions, WriteRight = (long)Right.ProjectAdditions });

        await using var db = module.NewContext();
        var presenter = (ProjectCustomerDataPresenter)RuntimeHelpers.GetUninitializedObject(typeof(ProjectCustomerDataPresenter));
        void Set(string field, object value) =>
            typeof(ProjectCustomerDataPresenter).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(presenter, value);
        Set("_mediator", new ServiceCollection()
            .AddMediatR(c => c.RegisterServicesFromAssembly(typeof(GetUserPermission).Assembly))
            .AddSingleton<IApplicationDbContext>(db)
            .BuildServiceProvider().GetRequiredService<IMediator>());
        Set("_user", new User(Guid.NewGuid()));
        Set("_project", new Project { Id = Guid.NewGuid() });
        Set("_addition", new Addition { Id = Guid.NewGuid() });

        Assert.True(await typeof(ProjectCustomerDataPresenter).GetMethod("HasWriteAccessAsync", BindingFlags.NonPublic | BindingFlags.Instance)!
            .CreateDelegate<Func<Task<bool>>>(presenter)());
    }
}
