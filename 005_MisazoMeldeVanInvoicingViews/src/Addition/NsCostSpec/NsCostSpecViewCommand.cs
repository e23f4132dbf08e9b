/*
 * Turns two optional delegates into the NsCostSpec command that the view calls when the addition
 * changes or a text is saved. A null delegate falls back to the matching default member of
 * INsCostSpecViewCommand. That member is reached through the private implementer that declares
 * nothing, and its field initializer runs before the constructor body uses it.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.NsCostSpec;

using Text = Misazo.MeldeVan.Domain.Entities.Text;

public class NsCostSpecViewCommand : INsCostSpecViewCommand, ICommand
{
    private readonly Func<Domain.Entities.Addition, Task> _additionChangedAsync;
    private readonly Func<Text, Task> _saveTextAsync;
    private readonly INsCostSpecViewCommand _impl = new DefaultImplementation();

    public NsCostSpecViewCommand(
        Func<Domain.Entities.Addition, Task> additionChangedAsync = null,
        Func<Text, Task> saveTextAsync = null)
    {
        _additionChangedAsync = additionChangedAsync ?? (Func<Domain.Entities.Addition, Task>)_impl.AdditionChangedAsync;
        _saveTextAsync = saveTextAsync ?? (Func<Text, Task>)_impl.SaveTextAsync;
    }

    public Task AdditionChangedAsync(Domain.Entities.Addition addition) => _additionChangedAsync(addition);
    public Task SaveTextAsync(Text text) => _saveTextAsync(text);

    private class DefaultImplementation : INsCostSpecViewCommand, ICommand
    {
    }
}
