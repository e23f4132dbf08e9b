/*
 * Null-object implementation of the customer list contract: every load, add and delete call
 * completes at once without doing anything, and the bool-returning ones report false. Callers can
 * await it like a real list and see empty binding lists, so screens bound to it show nothing and
 * treat each attempt to add or delete a category or speciality, or to delete a customer or
 * persons, as refused.
 */
using System.ComponentModel;

using Misazo.MeldeVan.Application.Common.Interfaces;

namespace Misazo.MeldeVan.Application.Common.Models;

using Misazo.MeldeVan.Domain.Entities;

public class EmptyCustomerList : ICustomerList
{
	public void Dispose()
	{
	}

	/// <summary>
	/// Nothing in this class raises the event, so handlers attached here are never called.
	/// </summary>
	public event Func<Customer, Task> CustomerModifiedAsync;

	/// <summary>
	/// Each instance starts with its own empty list, and no method here fills it.
	/// </summary>
	public BindingList<Customer> BindingList { get; } = [];

	public BindingList<CustomerContactPerson> PersonBindingList { get; } = [];

	public BindingList<CustomerCategory> CategoryBindingList { get; } = [];

	public BindingList<CustomerSpeciality> SpecialityBindingList { get; } = [];

	public BindingList<CustomerContactsBySpeciality> ContactBindingList { get; } = [];
	public Task LoadAsync() => Task.CompletedTask;

	public Task LoadCategoriesAsync() => Task.CompletedTask;

	public Task LoadSpecialitiesAsync() => Task.CompletedTask;

	public Task LoadContactsAsync() => Task.CompletedTask;

	public Task AddAsync(Customer customer) => Task.CompletedTask;

	public Task AddPersonAsync(CustomerContactPerson person) => Task.CompletedTask;

	public Task<bool> AddCategoryAsync(string name, Customer customer) => Task.FromResult(false);

	public Task<bool> AddSpecialityAsync(string name, Customer customer) => Task.FromResult(false);

	public Task AddContactAsync(CustomerContactsBySpeciality contact) => Task.CompletedTask;

	public Task<bool> TryDeleteAsync(Customer customer) => Task.FromResult(false);

	public Task<bool> TryDeletePersonsAsync(List<CustomerContactPerson> persons) => Task.FromResult(false);

	public Task<bool> TryDeleteCategoryAsync(Customer customer) => Task.FromResult(false);

	public Task<bool> TryDeleteSpecialityAsync(Customer customer) => Task.FromResult(false);

	public Task DeleteContactsAsync(List<CustomerContactsBySpeciality> contacts) => Task.CompletedTask;
}
