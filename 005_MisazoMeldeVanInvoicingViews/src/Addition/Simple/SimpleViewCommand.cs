/*
 * Adapts optional delegates into an ISimpleViewCommand. Each interface method forwards to its
 * stored delegate. For every parameter left null, the constructor binds the matching method of a
 * nested, empty implementation instead, so that member falls back to the interface's own default
 * body. Because the nested class declares nothing, the interface must supply a default for every
 * member.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.Simple;

public class SimpleViewCommand : ISimpleViewCommand
{
    private readonly Func<Task<List<DeliveryTerm>>> _getTermsAsync;
    private readonly Func<Domain.Entities.Addition, Task> _additionChangedAsync;
    private readonly Func<Task> _saveAdditionSimpleAsync;
    private readonly Func<string, string, Task> _saveDescriptionTextAsync;
    private readonly Func<DeliveryTerm, Task> _deleteDeliveryTermAsync;
    private readonly Func<DeliveryTerm, Task> _saveDeliveryTermAsync;

    /// <summary>
    /// Field initializers run before the constructor body, so this instance already exists when the
    /// fallbacks below bind to it.
    /// </summary>
    readonly ISimpleViewCommand _impl = new DefaultImplementation();

    public SimpleViewCommand(
        Func<Task<List<DeliveryTerm>>>? getTermsAsync = null,
        Func<Domain.Entities.Addition, Task>? additionChangedAsync = null,
        Func<Task>? saveAdditionSimpleAsync = null,
        Func<string, string, Task>? saveDescriptionTextAsync = null,
        Func<DeliveryTerm, Task>? deleteDeliveryTermAsync = null,
        Func<DeliveryTerm, Task>? saveDeliveryTermAsync = null
    )
    {
        // Each fallback is a method-group delegate bound to _impl once at construction. Calls
        // never check for null later.
        _getTermsAsync = getTermsAsync ?? _impl.GetTermsAsync;
        _additionChangedAsync = additionChangedAsync ?? _impl.AdditionChangedAsync;
        _saveAdditionSimpleAsync = saveAdditionSimpleAsync ?? _impl.SaveAdditionSimpleAsync;
        _saveDescriptionTextAsync = saveDescriptionTextAsync ?? _impl.SaveDescriptionTextAsync;
        _deleteDeliveryTermAsync = deleteDeliveryTermAsync ?? _impl.DeleteDeliveryTermAsync;
        _saveDeliveryTermAsync = saveDeliveryTermAsync ?? _impl.SaveDeliveryTermAsync;
    }

    public Task<List<DeliveryTerm>> GetTermsAsync() => _getTermsAsync();

    public Task AdditionChangedAsync(Domain.Entities.Addition addition) => _additionChangedAsync(addition);

    public Task SaveAdditionSimpleAsync() => _saveAdditionSimpleAsync();

    public Task SaveDescriptionTextAsync(string rtf, string plain) => _saveDescriptionTextAsync(rtf, plain);

    public Task DeleteDeliveryTermAsync(DeliveryTerm term) => _deleteDeliveryTermAsync(term);

    public Task SaveDeliveryTermAsync(DeliveryTerm term) => _saveDeliveryTermAsync(term);

    /// <summary>
    /// This class is empty on purpose, so every member resolves to ISimpleViewCommand's default
    /// implementation.
    /// </summary>
    class DefaultImplementation : ISimpleViewCommand
    {
    }
}
