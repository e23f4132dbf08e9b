/*
 * Defines the commands a resource group view can call. Each member has a do-nothing default, and
 * the delete and write-right members default to false.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;

[DelegatingContractImplementation]
public interface IResourceGroupViewCommand : ICommand
{
    Task ViewReadyAsync() => Task.CompletedTask;
    Task SaveGroupAsync(Domain.Entities.ResourceGroup group, Domain.Entities.ResourceBank bank, bool updateMarkup) => Task.CompletedTask;
    Task ClearGroupAsync(Guid groupId) => Task.CompletedTask;
    Task<bool> DeleteGroupAsync(Domain.Entities.ResourceGroup resourceGroup) => Task.FromResult<bool>(false);
    /// <summary>
    /// With no implementation supplied, every right reads as not writable.
    /// </summary>
    bool HasWriteRight(Right right) => false;
    /// <summary>
    /// Reloads Resource Groups in the grid
    /// </summary>
    Task ReloadGroupsAsync() => Task.CompletedTask;
}
