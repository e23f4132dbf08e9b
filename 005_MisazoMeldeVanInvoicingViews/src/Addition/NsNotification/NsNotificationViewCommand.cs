/*
 * Adapts optional delegates to INsNotificationViewCommand: each member forwards to its delegate. A
 * delegate left null falls back to the interface's own member, reached through an empty private
 * class that implements it.
 */
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsNotification;

using Entities = Misazo.MeldeVan.Domain.Entities;
using Text = Misazo.MeldeVan.Domain.Entities.Text;

public class NsNotificationViewCommand : INsNotificationViewCommand
{
    public NsNotificationViewCommand(
        Func<Text, Task> saveTextAsync = null,
        Func<Entities.Addition, Task> additionChangedAsync = null
    )
    {
        _saveTextAsync = saveTextAsync ?? _impl.SaveTextAsync;
        _additionChangedAsync = additionChangedAsync ?? _impl.AdditionChangedAsync;
    }

    #region implementation of interface

    public Task SaveTextAsync(Text text)
    {
        return _saveTextAsync(text);
    }

    public Task AdditionChangedAsync(Entities.Addition addition)
    {
        return _additionChangedAsync(addition);
    }

    #endregion implementation of interface

    #region private fields and properties

    private readonly Func<Text, Task> _saveTextAsync;
    private readonly Func<Entities.Addition, Task> _additionChangedAsync;
    /// <summary>
    /// Field initializers run before the constructor body, so _impl already exists when the
    /// fallbacks are taken.
    /// </summary>
    private readonly INsNotificationViewCommand _impl = new DefaultImplementation();

    #endregion private fields and properties

    #region default implementation

    /// <summary>
    /// An empty body compiles only because the interface supplies every member. Those default
    /// members can be called only through the interface type, which is why _impl is typed as the
    /// interface.
    /// </summary>
    private class DefaultImplementation : INsNotificationViewCommand
    {
    }

    #endregion default implementation
}
