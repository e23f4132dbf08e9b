using Misazo.MeldeVan.Customer.Views.Customer;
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
}
