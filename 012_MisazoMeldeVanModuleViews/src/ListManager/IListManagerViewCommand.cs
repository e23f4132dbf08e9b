/*
 * Defines the operations the list manager view uses to load, delete and save items. Each has a
 * default body, so an implementation that overrides none returns an empty list, refuses every
 * delete and saves nothing.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Shared;
using Misazo.MeldeVan.Module.Views.ListManager;

namespace Misazo.MeldeVan.Module.Views.ListManager;

using ListItem = ListManagerView.ListItem;

[DelegatingContractImplementation]
public partial interface IListManagerViewCommand : ICommand
{
    Task<List<ListItem>> GetListItemsAsync() 
        => Task.FromResult(new List<ListItem>());
        
    Task<bool> DeleteAsync(ListItem item)
        => Task.FromResult(false);

    Task SaveAsync(ListItem item)
        => Task.CompletedTask;
}
