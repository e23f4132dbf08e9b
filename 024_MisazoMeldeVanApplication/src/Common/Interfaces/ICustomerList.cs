/*
 * Contract for an editable customer list that exposes customers, contact persons, categories,
 * specialities and contacts by speciality as BindingLists, so list changes raise change
 * notifications to anything bound to them. Load methods fill the lists, and add and delete methods
 * change them. Deletes of customers, persons, categories and specialities are Try methods that
 * report success as a bool. The list is disposable and raises an async event for a modified
 * customer.
 */
using System.ComponentModel;

namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface ICustomerList : IDisposable
{
    event Func<Domain.Entities.Customer, Task> CustomerModifiedAsync;

    BindingList<Domain.Entities.Customer> BindingList { get; }
    BindingList<Domain.Entities.CustomerContactPerson> PersonBindingList { get; }
    BindingList<Domain.Entities.CustomerCategory> CategoryBindingList { get; }
    BindingList<Domain.Entities.CustomerSpeciality> SpecialityBindingList { get; }
    BindingList<Domain.Entities.CustomerContactsBySpeciality> ContactBindingList { get; }

    Task LoadAsync();
    Task LoadCategoriesAsync();
    Task LoadSpecialitiesAsync();
    Task LoadContactsAsync();
    Task AddAsync(Domain.Entities.Customer customer);
    Task AddPersonAsync(Domain.Entities.CustomerContactPerson person);
    /// <summary>
    /// Category and speciality adders take a name and the customer it applies to; the bool reports
    /// whether the add succeeded.
    /// </summary>
    Task<bool> AddCategoryAsync(string name, Domain.Entities.Customer customer);
    Task<bool> AddSpecialityAsync(string name, Domain.Entities.Customer customer);
    Task AddContactAsync(Domain.Entities.CustomerContactsBySpeciality contact);
    Task<bool> TryDeleteAsync(Domain.Entities.Customer customer);
    Task<bool> TryDeletePersonsAsync(List<Domain.Entities.CustomerContactPerson> persons);
    Task<bool> TryDeleteCategoryAsync(Domain.Entities.Customer customer);
    Task<bool> TryDeleteSpecialityAsync(Domain.Entities.Customer customer);
    Task DeleteContactsAsync(List<Domain.Entities.CustomerContactsBySpeciality> contacts);
}
