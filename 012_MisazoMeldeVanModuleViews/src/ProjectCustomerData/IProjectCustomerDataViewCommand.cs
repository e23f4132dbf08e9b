/*
 * Lets the customer data view call back into its presenter. Each member has a default body that
 * does nothing or returns a neutral value: no write access, an empty customer list, no contact,
 * and a create-customer view built with null arguments. The presenter supplies one delegate per
 * member, in the order the members are declared.
 */
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Module.Views.CreateCustomer;
using Misazo.MeldeVan.Module.Views.ProjectFilter;

namespace Misazo.MeldeVan.Module.Views.ProjectCustomerData;
[DelegatingContractImplementation]
public partial interface IProjectCustomerDataViewCommand : ICommand
{
	public Task ViewReadyAsync() => Task.CompletedTask;
	/// <summary>
	/// Read-only is the default, so an implementation that does not override this never enables
	/// editing.
	/// </summary>
	public Task<bool> HasWriteAccessAsync() => Task.FromResult(false);
	public Task CustomerChangedAsync(Customer customer) => Task.CompletedTask;
	public Task InvoiceCheckCustomerChangedAsync(Customer customer) => Task.CompletedTask;
	public Task PersonChangedAsync() => Task.CompletedTask;
	public Task InvoiceCheckPersonChangedAsync() => Task.CompletedTask;
	public ICreateCustomerView GetCreateCustomerView() => new CreateCustomerView( new CreateCustomerViewCommand(null, null));
	public void AdditionChanged(Addition addition) { }
	public Task AdditionsChangedAsync(Guid[] additionIds) => Task.CompletedTask;
	public Task SaveCustomAddressAsync(bool check) => Task.CompletedTask;
	/// <summary>
	/// The view gets an empty list, not null, so it can bind to the result without a null check.
	/// </summary>
	public ICustomerList GetCustomerList() => new EmptyCustomerList();
	public IContactInfo? GetContact() => null;
}
