/*
 * Adapts up to three optional delegates into an IListManagerViewCommand, so a caller can override
 * any list operation on its own; each public method forwards straight to its stored delegate with
 * no extra logic.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Shared;
using Misazo.MeldeVan.Module.Views.ListManager;

namespace Misazo.MeldeVan.Module.Views.ListManager;

using ListItem = ListManagerView.ListItem;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public partial class ListManagerViewCommand : IListManagerViewCommand
{
    /// <summary>
    /// As a field initializer this runs before the constructor body, so it already exists when its
    /// methods are bound as fallbacks.
    /// </summary>
    private readonly IListManagerViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task<List<ListItem>>> _getListItemsAsync;
    private readonly Func<ListItem, Task<bool>> _deleteAsync;
    private readonly Func<ListItem, Task> _saveAsync;

    public ListManagerViewCommand(
        Func<Task<List<ListItem>>>? getListItemsAsync = null,
        Func<ListItem, Task<bool>>? deleteAsync = null,
        Func<ListItem, Task>? saveAsync = null)
    {
        // A fallback is a method-group delegate bound to _impl, so a null argument never leaves a
        // stored delegate null.
        _getListItemsAsync = getListItemsAsync ?? _impl.GetListItemsAsync;
        _deleteAsync = deleteAsync ?? _impl.DeleteAsync;
        _saveAsync = saveAsync ?? _impl.SaveAsync;
    }

    public Task<List<ListItem>> GetListItemsAsync() => _getListItemsAsync();
    public Task<bool> DeleteAsync(ListItem item) => _deleteAsync(item);
    public Task SaveAsync(ListItem item) => _saveAsync(item);
}
