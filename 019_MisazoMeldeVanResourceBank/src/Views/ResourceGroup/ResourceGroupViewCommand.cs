/*
 * Adapts optional callbacks to the resource group view command contract. The constructor stores
 * each supplied callback. For each one left null, it stores a method group bound to a private
 * instance that declares no members and therefore runs the interface's default bodies. Each public
 * method then only invokes its stored delegate, so callers can override any subset of operations.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;

/// <summary>
/// Command implementation for IResourceGroupViewCommand that delegates specific methods to
/// function callbacks, leaving the rest to delegate to the interface’s default
/// implementations.
/// </summary>
public class ResourceGroupViewCommand
    : IResourceGroupViewCommand,
        ICommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Domain.Entities.ResourceGroup, Domain.Entities.ResourceBank, bool, Task> _saveGroupAsync;
    private readonly Func<Guid, Task> _clearGroupAsync;
    private readonly Func<Domain.Entities.ResourceGroup, Task<bool>> _deleteGroupAsync;
    private readonly Func<Right, bool> _hasWriteRight;
    private readonly Func<Task> _reloadGroupsAsync;
    /// <summary>
    /// The field is typed as the interface because default interface members can only be reached
    /// through an interface reference. Its initializer runs before the constructor body, so the
    /// fallbacks below can bind to it.
    /// </summary>
    private readonly IResourceGroupViewCommand _impl = new DefaultImplementation();

    public ResourceGroupViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<Domain.Entities.ResourceGroup, Domain.Entities.ResourceBank, bool, Task>? saveGroupAsync = null,
        Func<Guid, Task>? clearGroupAsync = null,
        Func<Domain.Entities.ResourceGroup, Task<bool>>? deleteGroupAsync = null,
        Func<Right, bool>? hasWriteRight = null,
        Func<Task>? reloadGroupsAsync = null
    )
    {
        // The delegate is picked once here. Since the fields are readonly, the choice is fixed for
        // the life of the object.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _saveGroupAsync = saveGroupAsync ?? _impl.SaveGroupAsync;
        _clearGroupAsync = clearGroupAsync ?? _impl.ClearGroupAsync;
        _deleteGroupAsync = deleteGroupAsync ?? _impl.DeleteGroupAsync;
        _hasWriteRight = hasWriteRight ?? _impl.HasWriteRight;
        _reloadGroupsAsync = reloadGroupsAsync ?? _impl.ReloadGroupsAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();

    public Task SaveGroupAsync(
        Domain.Entities.ResourceGroup group,
        Domain.Entities.ResourceBank bank,
        bool updateMarkup
    ) => _saveGroupAsync(group, bank, updateMarkup);

    public Task ClearGroupAsync(Guid groupId) => _clearGroupAsync(groupId);

    public Task<bool> DeleteGroupAsync(Domain.Entities.ResourceGroup resourceGroup) =>
        _deleteGroupAsync(resourceGroup);

    public bool HasWriteRight(Right right) => _hasWriteRight(right);

    public Task ReloadGroupsAsync() => _reloadGroupsAsync();

    /// <summary>
    /// This class declares no members, so every call made through _impl falls through to the
    /// interface's default bodies.
    /// </summary>
    private class DefaultImplementation : IResourceGroupViewCommand, ICommand
    {
    }
}
