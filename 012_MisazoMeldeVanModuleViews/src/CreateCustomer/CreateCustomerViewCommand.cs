/*
 * Wraps the two create-customer steps as delegates behind ICreateCustomerViewCommand. A delegate
 * the caller leaves out is replaced by the matching member of a nested default implementation.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.CreateCustomer;

public class CreateCustomerViewCommand : ICreateCustomerViewCommand
{
    private readonly Func<Task<Customer>> _createCustomerInstanceAsync;

    private readonly Func<Customer, Task> _saveCustomerAsync;

    private readonly ICreateCustomerViewCommand _impl = new DefaultImplementation();

    public CreateCustomerViewCommand(
        Func<Task<Customer>> createCustomerInstanceAsync = default,
        Func<Customer, Task> saveCustomerAsync = default)
    {
        _createCustomerInstanceAsync = createCustomerInstanceAsync ?? _impl.CreateCustomerInstanceAsync;
        _saveCustomerAsync = saveCustomerAsync ?? _impl.SaveCustomerAsync;
    }

    public Task<Customer> CreateCustomerInstanceAsync() =>
        _createCustomerInstanceAsync();

    public Task SaveCustomerAsync(Customer customer) =>
        _saveCustomerAsync(customer);

    /// <summary>
    /// The class declares no members, so it compiles only if ICreateCustomerViewCommand gives both
    /// methods default bodies.
    /// </summary>
    private class DefaultImplementation : ICreateCustomerViewCommand
    {
    }
}
