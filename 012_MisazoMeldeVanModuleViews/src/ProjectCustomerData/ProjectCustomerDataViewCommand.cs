/*
 * Adapts a set of optional delegates to the project customer data command contract: each
 * constructor argument left null is replaced by the matching default member of the interface,
 * reached through a nested implementation with no members of its own, and every public method just
 * invokes its stored delegate. A caller therefore supplies only the handlers it needs, and the
 * behaviour is fixed once construction ends.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Interfaces;
using System;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Module.Views.ProjectCustomerData;

public class ProjectCustomerDataViewCommand : IProjectCustomerDataViewCommand, ICommand
{
    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<Task<bool>> _hasWriteAccessAsync;
    private readonly Func<Customer, Task> _customerChangedAsync;
    private readonly Func<Customer, Task> _invoiceCheckCustomerChangedAsync;
    private readonly Func<Task> _personChangedAsync;
    private readonly Func<Task> _invoiceCheckPersonChangedAsync;
    private readonly Func<ICreateCustomerView> _getCreateCustomerView;
    private readonly Action<Addition> _additionChanged;
    private readonly Func<Guid[], Task> _additionsChangedAsync;
    private readonly Func<bool, Task> _saveCustomAddressAsync;
    private readonly Func<ICustomerList> _getCustomerList;
    private readonly Func<IContactInfo> _getContact;
    /// <summary>
    /// Typed as the interface because default interface members can only be called through the
    /// interface type; this initializer runs before the constructor body, so the fallbacks below
    /// can bind to it.
    /// </summary>
    private readonly IProjectCustomerDataViewCommand _impl = new DefaultImplementation();

    public ProjectCustomerDataViewCommand(
        Func<Task> viewReadyAsync = null,
        Func<Task<bool>> hasWriteAccessAsync = null,
        Func<Customer, Task> customerChangedAsync = null,
        Func<Customer, Task> invoiceCheckCustomerChangedAsync = null,
        Func<Task> personChangedAsync = null,
        Func<Task> invoiceCheckPersonChangedAsync = null,
        Func<ICreateCustomerView> getCreateCustomerView = null,
        Action<Addition> additionChanged = null,
        Func<Guid[], Task> additionsChangedAsync = null,
        Func<bool, Task> saveCustomAddressAsync = null,
        Func<ICustomerList> getCustomerList = null,
        Func<IContactInfo> getContact = null)
    {
        // Each ?? binds a method-group delegate to _impl only when the caller passed null; for
        // example, omitting hasWriteAccessAsync makes HasWriteAccessAsync return whatever the
        // interface default returns.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _hasWriteAccessAsync = hasWriteAccessAsync ?? _impl.HasWriteAccessAsync;
        _customerChangedAsync = customerChangedAsync ?? _impl.CustomerChangedAsync;
        _invoiceCheckCustomerChangedAsync = invoiceCheckCustomerChangedAsync ?? _impl.InvoiceCheckCustomerChangedAsync;
        _personChangedAsync = personChangedAsync ?? _impl.PersonChangedAsync;
        _invoiceCheckPersonChangedAsync = invoiceCheckPersonChangedAsync ?? _impl.InvoiceCheckPersonChangedAsync;
        _getCreateCustomerView = getCreateCustomerView ?? _impl.GetCreateCustomerView;
        _additionChanged = additionChanged ?? _impl.AdditionChanged;
        _additionsChangedAsync = additionsChangedAsync ?? _impl.AdditionsChangedAsync;
        _saveCustomAddressAsync = saveCustomAddressAsync ?? _impl.SaveCustomAddressAsync;
        _getCustomerList = getCustomerList ?? _impl.GetCustomerList;
        _getContact = getContact ?? _impl.GetContact;
    }

    /// <summary>
    /// Each member below forwards straight to its delegate without a null check, which holds
    /// because the constructor fills every field.
    /// </summary>
    public Task ViewReadyAsync() => _viewReadyAsync();

    public Task<bool> HasWriteAccessAsync() => _hasWriteAccessAsync();

    public Task CustomerChangedAsync(Customer customer) => _customerChangedAsync(customer);

    public Task InvoiceCheckCustomerChangedAsync(Customer customer) => _invoiceCheckCustomerChangedAsync(customer);

    public Task PersonChangedAsync() => _personChangedAsync();

    public Task InvoiceCheckPersonChangedAsync() => _invoiceCheckPersonChangedAsync();

    public ICreateCustomerView GetCreateCustomerView() => _getCreateCustomerView();

    public void AdditionChanged(Addition addition) => _additionChanged(addition);

    public Task AdditionsChangedAsync(Guid[] additionIds) => _additionsChangedAsync(additionIds);

    public Task SaveCustomAddressAsync(bool check) => _saveCustomAddressAsync(check);

    public ICustomerList GetCustomerList() => _getCustomerList();

    public IContactInfo GetContact() => _getContact();

    /// <summary>
    /// Declares no members, so every call on it runs the interface's default bodies.
    /// </summary>
    private class DefaultImplementation : IProjectCustomerDataViewCommand;
}
