/*
 * Routes every member of the regular-addition command contract through a delegate chosen once at
 * construction: either a callback the caller supplies or the contract's own default body. The
 * constructor fills thirteen readonly delegate fields. Each public method invokes its field and
 * returns the result unawaited. The nested empty class supplies the fallback behaviour, so callers
 * can replace any subset of members without writing a full implementation.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Invoicing.Views.Addition.Regular;

public class RegularViewCommand : global::Misazo.MeldeVan.Invoicing.Views.Addition.Regular.IRegularViewCommand, ICommand
{
    /// <summary>
    /// Each delegate field is assigned exactly once in the constructor and is never null
    /// afterwards, because a null argument is replaced by the matching default method group.
    /// </summary>
    private readonly global::System.Func<Task<List<ContractStandard>>> _getContractStandardsAsync;
    private readonly global::System.Func<global::Misazo.MeldeVan.Domain.Entities.Addition, System.Threading.Tasks.Task> _additionChangedAsync;
    private readonly global::System.Func<global::Misazo.MeldeVan.Domain.Entities.Text, System.Threading.Tasks.Task> _saveTextAsync;
    private readonly global::System.Func<bool> _useAdditionGroups;
    private readonly global::System.Func<System.Threading.Tasks.Task> _saveAdditionRegularAsync;
    private readonly global::System.Func<global::Misazo.MeldeVan.Domain.Entities.AdditionGroup, System.Threading.Tasks.Task> _saveAdditionGroupAsync;
    private readonly global::System.Func<global::Misazo.MeldeVan.Domain.Entities.AdditionGroup, System.Threading.Tasks.Task> _deleteAdditionGroupAsync;
    private readonly global::System.Func<string, System.Threading.Tasks.Task<bool>> _isGroupNameInUseAsync;
    private readonly global::System.Func<global::Misazo.MeldeVan.Domain.Entities.AdditionGroup, global::Misazo.MeldeVan.Domain.Entities.Addition, System.Threading.Tasks.Task<bool>> _isGroupInUseAsync;
    private readonly global::System.Func<ContractStandard, System.Threading.Tasks.Task> _saveContractStandardAsync;
    private readonly global::System.Func<ContractStandard, System.Threading.Tasks.Task> _deleteContractStandardAsync;
    private readonly global::System.Func<ContractStandard, global::Misazo.MeldeVan.Domain.Entities.AdditionRegular, System.Threading.Tasks.Task<bool>> _isContractStandardInUseAsync;
    private readonly global::System.Func<string> _getMessagePrefix;
    /// <summary>
    /// Typed as the interface rather than the nested class, since default interface bodies are
    /// reachable only through an interface-typed reference. The field initializer runs before the
    /// constructor body, so _impl is already set when the fallbacks bind to it.
    /// </summary>
    private readonly global::Misazo.MeldeVan.Invoicing.Views.Addition.Regular.IRegularViewCommand _impl = new DefaultImplementation();

    /// <summary>
    /// Every parameter is optional, so callers can use named arguments. For example, new
    /// RegularViewCommand(useAdditionGroups: () =&gt; true) makes UseAdditionGroups return true
    /// while the other twelve members keep their default behaviour.
    /// </summary>
    public RegularViewCommand(global::System.Func<Task<List<ContractStandard>>>? getContractStandardsAsync = null, global::System.Func<global::Misazo.MeldeVan.Domain.Entities.Addition, System.Threading.Tasks.Task>? additionChangedAsync = null, global::System.Func<global::Misazo.MeldeVan.Domain.Entities.Text, System.Threading.Tasks.Task>? saveTextAsync = null, global::System.Func<bool>? useAdditionGroups = null, global::System.Func<System.Threading.Tasks.Task>? saveAdditionRegularAsync = null, global::System.Func<global::Misazo.MeldeVan.Domain.Entities.AdditionGroup, System.Threading.Tasks.Task>? saveAdditionGroupAsync = null, global::System.Func<global::Misazo.MeldeVan.Domain.Entities.AdditionGroup, System.Threading.Tasks.Task>? deleteAdditionGroupAsync = null, global::System.Func<string, System.Threading.Tasks.Task<bool>>? isGroupNameInUseAsync = null, global::System.Func<global::Misazo.MeldeVan.Domain.Entities.AdditionGroup, global::Misazo.MeldeVan.Domain.Entities.Addition, System.Threading.Tasks.Task<bool>>? isGroupInUseAsync = null, global::System.Func<ContractStandard, System.Threading.Tasks.Task>? saveContractStandardAsync = null, global::System.Func<ContractStandard, System.Threading.Tasks.Task>? deleteContractStandardAsync = null, global::System.Func<ContractStandard, global::Misazo.MeldeVan.Domain.Entities.AdditionRegular, System.Threading.Tasks.Task<bool>>? isContractStandardInUseAsync = null, global::System.Func<string>? getMessagePrefix = null)
    {
        // The null-coalescing step turns the _impl method into a delegate bound to that instance,
        // so later calls reach the default body without checking for null again.
        _getContractStandardsAsync = getContractStandardsAsync ?? _impl.GetContractStandardsAsync;
        _additionChangedAsync = additionChangedAsync ?? _impl.AdditionChangedAsync;
        _saveTextAsync = saveTextAsync ?? _impl.SaveTextAsync;
        _useAdditionGroups = useAdditionGroups ?? _impl.UseAdditionGroups;
        _saveAdditionRegularAsync = saveAdditionRegularAsync ?? _impl.SaveAdditionRegularAsync;
        _saveAdditionGroupAsync = saveAdditionGroupAsync ?? _impl.SaveAdditionGroupAsync;
        _deleteAdditionGroupAsync = deleteAdditionGroupAsync ?? _impl.DeleteAdditionGroupAsync;
        _isGroupNameInUseAsync = isGroupNameInUseAsync ?? _impl.IsGroupNameInUseAsync;
        _isGroupInUseAsync = isGroupInUseAsync ?? _impl.IsGroupInUseAsync;
        _saveContractStandardAsync = saveContractStandardAsync ?? _impl.SaveContractStandardAsync;
        _deleteContractStandardAsync = deleteContractStandardAsync ?? _impl.DeleteContractStandardAsync;
        _isContractStandardInUseAsync = isContractStandardInUseAsync ?? _impl.IsContractStandardInUseAsync;
        _getMessagePrefix = getMessagePrefix ?? _impl.GetMessagePrefix;
    }

    /// <summary>
    /// Like every forwarding method here, it returns the delegate's task as is, without awaiting.
    /// Exceptions thrown synchronously by the delegate surface here, while faults inside the task
    /// surface only when the caller awaits it.
    /// </summary>
    public Task<List<ContractStandard>> GetContractStandardsAsync()
    {
        return _getContractStandardsAsync();
    }

    public System.Threading.Tasks.Task AdditionChangedAsync(global::Misazo.MeldeVan.Domain.Entities.Addition addition)
    {
        return _additionChangedAsync(addition);
    }

    public System.Threading.Tasks.Task SaveTextAsync(global::Misazo.MeldeVan.Domain.Entities.Text text)
    {
        return _saveTextAsync(text);
    }

    /// <summary>
    /// One of the two synchronous members, with GetMessagePrefix. Its result comes from the chosen
    /// delegate on each call, so a supplied callback may return a different value every time.
    /// </summary>
    public bool UseAdditionGroups()
    {
        return _useAdditionGroups();
    }

    public System.Threading.Tasks.Task SaveAdditionRegularAsync()
    {
        return _saveAdditionRegularAsync();
    }

    public System.Threading.Tasks.Task SaveAdditionGroupAsync(global::Misazo.MeldeVan.Domain.Entities.AdditionGroup group)
    {
        return _saveAdditionGroupAsync(group);
    }

    public System.Threading.Tasks.Task DeleteAdditionGroupAsync(global::Misazo.MeldeVan.Domain.Entities.AdditionGroup group)
    {
        return _deleteAdditionGroupAsync(group);
    }

    public System.Threading.Tasks.Task<bool> IsGroupNameInUseAsync(string name)
    {
        return _isGroupNameInUseAsync(name);
    }

    /// <summary>
    /// Both arguments pass through unchanged and in the same order. No null checks are made here,
    /// so handling a null group or addition is left to the delegate.
    /// </summary>
    public System.Threading.Tasks.Task<bool> IsGroupInUseAsync(global::Misazo.MeldeVan.Domain.Entities.AdditionGroup group, global::Misazo.MeldeVan.Domain.Entities.Addition addition)
    {
        return _isGroupInUseAsync(group, addition);
    }

    public System.Threading.Tasks.Task SaveContractStandardAsync(ContractStandard contractStandard)
    {
        return _saveContractStandardAsync(contractStandard);
    }

    public System.Threading.Tasks.Task DeleteContractStandardAsync(ContractStandard contractStandard)
    {
        return _deleteContractStandardAsync(contractStandard);
    }

    public System.Threading.Tasks.Task<bool> IsContractStandardInUseAsync(ContractStandard contractStandard, global::Misazo.MeldeVan.Domain.Entities.AdditionRegular additionRegular)
    {
        return _isContractStandardInUseAsync(contractStandard, additionRegular);
    }

    public string GetMessagePrefix()
    {
        return _getMessagePrefix();
    }

    /// <summary>
    /// Has no members of its own, which compiles only because every member of the contract has a
    /// default body. It exists so that _impl has an instance on which to call those bodies.
    /// </summary>
    private class DefaultImplementation : global::Misazo.MeldeVan.Invoicing.Views.Addition.Regular.IRegularViewCommand, ICommand
    {
    }
}
