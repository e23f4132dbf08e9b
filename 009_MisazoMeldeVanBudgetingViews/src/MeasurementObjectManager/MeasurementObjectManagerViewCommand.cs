/*
 * A command object that forwards each list-manager call to a delegate passed to the constructor. A
 * delegate left null falls back to the matching DefaultImplementation member, so callers can
 * supply only the operations they need.
 */
using Misazo.MeldeVan.Module.Views.ListManager;
using static Misazo.MeldeVan.Module.Views.ListManager.ListManagerView;

namespace Misazo.MeldeVan.Budgeting.Views.MeasurementObjectManager;

public partial class MeasurementObjectManagerViewCommand(
    Func<Task<List<ListItem>>>? getListItemsAsync = null,
    Func<ListItem, Task<bool>>? deleteAsync = null,
    Func<ListItem, Task>? saveAsync = null) : IMeasurementObjectManagerViewCommand
{
    private readonly IMeasurementObjectManagerViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// The cast selects the IListManagerViewCommand member as the fallback delegate. The same
    /// pattern is used for delete and save.
    /// </summary>
    private readonly Func<Task<List<ListItem>>> _getListItemsAsync = getListItemsAsync ?? ((IListManagerViewCommand)new DefaultImplementation()).GetListItemsAsync;
    private readonly Func<ListItem, Task<bool>> _deleteAsync = deleteAsync ?? ((IListManagerViewCommand)new DefaultImplementation()).DeleteAsync;
    private readonly Func<ListItem, Task> _saveAsync = saveAsync ?? ((IListManagerViewCommand)new DefaultImplementation()).SaveAsync;

    /// <summary>
    /// Each public method only invokes its stored delegate, which is fixed at construction.
    /// </summary>
    public Task<List<ListItem>> GetListItemsAsync() => _getListItemsAsync();
    public Task<bool> DeleteAsync(ListItem item) => _deleteAsync(item);
    public Task SaveAsync(ListItem item) => _saveAsync(item);
}
