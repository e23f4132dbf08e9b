/*
 * The default members return a blank Customer and a save that does nothing, so an implementer can
 * override either one alone.
 */
using Misazo.MeldeVan.CompositeUI.Presentation; 
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Module.Views.CreateCustomer;

[DelegatingContractImplementation]
public interface ICreateCustomerViewCommand: ICommand {
    public Task<Customer> CreateCustomerInstanceAsync() => Task.FromResult(new Customer());
    public Task SaveCustomerAsync(Customer customer)    => Task.CompletedTask;
}
