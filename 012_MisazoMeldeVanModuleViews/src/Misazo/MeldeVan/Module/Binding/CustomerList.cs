/*
 * Keeps bindable in-memory lists of customers, their contact persons, categories, specialities and
 * speciality contacts in step with the database, using a short-lived context from the factory for
 * every database call. The load methods refill a list with change notifications switched off and
 * then raise one reset, so bound views redraw once. The add and delete methods change both the
 * list and the stored rows; deletes are soft and are refused while other records still reference
 * the row. Edits made through the bound lists return through item-changed handlers, which save the
 * edited entity, and the customer handler also looks up place names by zip code and raises
 * CustomerModifiedAsync. A reload event reruns LoadAsync and then only the secondary loads that
 * have already run once.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Extensions;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Json;
using Microsoft.OpenApi;

namespace Misazo.MeldeVan.Module.Binding;
public class CustomerList : ICustomerList, System.IDisposable
{
    /// <summary>
    /// Held so Dispose can detach the async list-changed handlers attached in the constructor.
    /// </summary>
    private readonly System.IDisposable _listChangedSubscription;
    private readonly System.IDisposable _personListChangedSubscription;
    private readonly System.IDisposable _contactListChangedSubscription;
    private readonly IApplicationDbContextFactory _dbContextFactory;
    /// <summary>
    /// Schema of the user-defined customer fields, read by LoadAsync; it stays null until the first
    /// load, and BindingList_AddingNew passes whatever value it holds at that moment.
    /// </summary>
    private IOpenApiSchema? _userSchema;

    /// <summary>
    /// Set only after a successful load, so ReloadAsync refreshes just the lists a view has
    /// actually requested.
    /// </summary>
    private bool _categoriesLoaded;
    private bool _specialitiesLoaded;
    private bool _contactsLoaded;

    /// <summary>
    /// Starts with a no-op handler, so the event can be awaited without a null check.
    /// </summary>
    public event Func<Customer, Task> CustomerModifiedAsync = _ => Task.CompletedTask;
    
    public BindingList<Customer> BindingList { get; } = new BindingList<Customer>();

    public BindingList<CustomerContactPerson> PersonBindingList { get; } = new BindingList<CustomerContactPerson>();

    public BindingList<CustomerCategory> CategoryBindingList { get; } = new BindingList<CustomerCategory>();
    
    public BindingList<CustomerSpeciality> SpecialityBindingList { get; } = new BindingList<CustomerSpeciality>();
    
    public BindingList<CustomerContactsBySpeciality> ContactBindingList { get; } = new BindingList<CustomerContactsBySpeciality>();
    
    /// <summary>
    /// The event aggregator is optional; without one, the list never reloads itself and callers
    /// must call LoadAsync.
    /// </summary>
    public CustomerList(IApplicationDbContextFactory dbContextFactory, IEventAggregator? events = null)
    {
        _dbContextFactory = dbContextFactory;
        _listChangedSubscription = BindingList.OnAsyncListChanged(bindList_ListChangedAsync);
        _personListChangedSubscription = PersonBindingList.OnAsyncListChanged(personList_ListChangedAsync);
        _contactListChangedSubscription = ContactBindingList.OnAsyncListChanged(contactList_ListChangedAsync);
        BindingList.AddingNew += BindingList_AddingNew;
        events?.SubscribeTask<ReloadCustomerListArgs>(ReloadAsync);
    }
    
    public async Task LoadAsync()
    {
        var db = await _dbContextFactory.CreateDbContextAsync();
        try
        {
            // Both customers and persons are fetched before anything is changed, so the
            // per-customer Persons summary can be built in memory without one query per customer.
            var customers = await db.Customer.OrderBy(e => e.Name).ToListAsync();
            var persons = await db.CustomerContactPerson.OrderBy(e => e.Firstname).ToListAsync();
            _userSchema = await GetUserSchemaAsync(db);
            // Notifications are switched off during the refill so the item-changed handler cannot
            // fire for each added row, and ResetBindings then tells bound controls to redraw once.
            BindingList.RaiseListChangedEvents = false;
            BindingList.Clear();
            foreach (var json in customers)
            {
                json.AddJsonProperties(_userSchema);
                // Persons keep their first-name order. For example, a customer with the persons
                // "Anna Berg" and "Carl Dahl" gets "Anna Berg, Carl Dahl", and a customer with no
                // persons gets an empty string.
                json.Persons = string.Join(", ", persons.Where(p => p.CustomerId == json.Id).Select(p => p.FullName));
                BindingList.Add(json);
            }
            BindingList.RaiseListChangedEvents = true;
            BindingList.ResetBindings();
            // load persons
            PersonBindingList.RaiseListChangedEvents = false;
            PersonBindingList.Clear();
            foreach (var person in persons)
            {
                PersonBindingList.Add(person);
            }
            PersonBindingList.RaiseListChangedEvents = true;
            PersonBindingList.ResetBindings();
        }
        finally
        {
            // Disposing in finally releases the context even when a query throws part way through.
            db?.Dispose();
        }
    }

    public async Task LoadCategoriesAsync()
    {
        var db = await _dbContextFactory.CreateDbContextAsync();
        try
        {
            var categories = await db.CustomerCategory.OrderBy(e => e.Name).ToListAsync();
            CategoryBindingList.RaiseListChangedEvents = false;
            CategoryBindingList.Clear();
            foreach (var cat in categories)
            {
                CategoryBindingList.Add(cat);
            }
            CategoryBindingList.RaiseListChangedEvents = true;
            CategoryBindingList.ResetBindings();
            // Set only after the list is filled, so a failed load does not add categories to later
            // reloads.
            _categoriesLoaded = true;
        }
        finally
        {
            db?.Dispose();
        }
    }

    public async Task LoadSpecialitiesAsync()
    {
        var db = await _dbContextFactory.CreateDbContextAsync();
        try
        {
            var specialities = await db.CustomerSpeciality.OrderBy(e => e.Name).ToListAsync();
            SpecialityBindingList.RaiseListChangedEvents = false;
            SpecialityBindingList.Clear();
            foreach (var spec in specialities)
            {
                SpecialityBindingList.Add(spec);
            }
            SpecialityBindingList.RaiseListChangedEvents = true;
            SpecialityBindingList.ResetBindings();
            _specialitiesLoaded = true;
        }
        finally
        {
            db?.Dispose();
        }
    }
    
    public async Task LoadContactsAsync()
    {
        var db = await _dbContextFactory.CreateDbContextAsync();
        try
        {
            // No ordering is applied, so rows arrive in whatever order the database returns them.
            var contacts = await db.CustomerContactsBySpeciality.ToListAsync();
            ContactBindingList.RaiseListChangedEvents = false;
            ContactBindingList.Clear();
            foreach (var contact in contacts)
            {
                ContactBindingList.Add(contact);
            }
            ContactBindingList.RaiseListChangedEvents = true;
            ContactBindingList.ResetBindings();
            _contactsLoaded = true;
        }
        finally
        {
            db?.Dispose();
        }
    }

    private async Task ReloadAsync()
    {
        // Customers load first and the secondary lists after them, one at a time, because they all
        // run on the same awaited chain.
        await LoadAsync();
        if(_categoriesLoaded)
            await LoadCategoriesAsync();
        if(_specialitiesLoaded)
            await LoadSpecialitiesAsync();
        if (_contactsLoaded)
            await LoadContactsAsync();
    }
    
    public async Task AddAsync(Customer customer)
    {
        // The Contains checks stop an entry from being listed twice when the caller has already
        // added it, for example through the grid's AddingNew path.
        if (!BindingList.Contains(customer))
            BindingList.Add(customer);
        foreach (var person in customer.CustomerContactPerson)
        {
            if(!PersonBindingList.Contains(person))
                PersonBindingList.Add(person);
        }
        // The lists are updated before the save, so the new entries appear in the view even if
        // SaveChangesAsync then throws.
        var db = await _dbContextFactory.CreateDbContextAsync();
        try
        {
            // The customer graph is handed to a fresh context, and one SaveChangesAsync writes it.
            db.TrackGraph(customer);
            await db.SaveChangesAsync();
        }
        finally
        {
            db?.Dispose();
        }
    }

    public async Task AddPersonAsync(CustomerContactPerson person)
    {
        if(!PersonBindingList.Contains(person))
            PersonBindingList.Add(person);
        var db = await _dbContextFactory.CreateDbContextAsync();
        try
        {
            db.Track(person);
            await db.SaveChangesAsync();
        }
        finally
        {
            db?.Dispose();
        }
    }

    public async Task<bool> AddCategoryAsync(string name, Customer? customer)
    {
        // Duplicate names are detected by exact, case-sensitive comparison against the loaded list
        // only. For example, with "Retail" loaded, "Retail" returns false and saves nothing, while
        // "retail" is created.
        if (CategoryBindingList.All(c => c.Name != name))
        {
            // A version 7 Guid is generated on the client, so the id is known before the save and
            // can be assigned to the customer afterwards.
            var cat = new CustomerCategory { Id = Guid.CreateVersion7(), Name = name };
            CategoryBindingList.Add(cat);
            using var db = await _dbContextFactory.CreateDbContextAsync();
            db.Track(cat);
            await db.SaveChangesAsync();
            // The customer only receives the new id here; this method does not save the customer.
            if (customer != null)
                customer.CustomerCategoryId = cat.Id;
            return true;
        }
        return false;
    }

    public async Task<bool> AddSpecialityAsync(string name, Customer? customer)
    {
        if (SpecialityBindingList.All(c => c.Name != name))
        {
            var spec = new CustomerSpeciality { Id = Guid.CreateVersion7(), Name = name };
            SpecialityBindingList.Add(spec);
            using var db = await _dbContextFactory.CreateDbContextAsync();
            db.Track(spec);
            await db.SaveChangesAsync();
            if (customer != null)
                customer.CustomerSpecialityId = spec.Id;
            return true;
        }
        return false;
    }
    
    public async Task AddContactAsync(CustomerContactsBySpeciality contact)
    {
        if (!ContactBindingList.Contains(contact))
            ContactBindingList.Add(contact);
        var db = await _dbContextFactory.CreateDbContextAsync();
        try
        {
            db.Track(contact);
            await db.SaveChangesAsync();
        }
        finally
        {
            db?.Dispose();
        }
    }
    
    public async Task<bool> TryDeleteAsync(Customer customer)
    {
        var db = await _dbContextFactory.CreateDbContextAsync();
        try
        {
            // A single query checks every referencing collection. Any reference means false is
            // returned and no data or list is changed.
            bool isUsed = await db.Customer.AnyAsync(c => c.Id == customer.Id && (c.IncomingInvoice.Count != 0 || c.Subcontractor.Count != 0 || c.Resource.Count != 0 || c.ProjectCustomer.Count != 0 || c.ProjectInvoiceCheckCustomer.Count != 0 || c.AdditionCustomer.Count != 0 || c.AdditionInvoiceCheckCustomer.Count != 0));
            if (!isUsed)
            {
                // The persons, speciality contacts and customer are soft-deleted in one
                // transaction, so either all three are removed or none is.
                await db.ExecuteInTransactionAsync(async () => {
                    await db.SoftDeleteAsync<CustomerContactPerson>(c => c.CustomerId == customer.Id);
                    await db.SoftDeleteAsync<CustomerContactsBySpeciality>(c => c.CustomerId == customer.Id);
                    await db.SoftDeleteAsync<Customer>(c => c.Id == customer.Id);
                });
                BindingList.Remove(customer);
                // ToArray takes a snapshot first, because removing from the BindingList while a
                // Where over it is still being enumerated would throw.
                foreach (var person in PersonBindingList.Where(p => p.CustomerId == customer.Id).ToArray())
                    PersonBindingList.Remove(person);
                foreach (var contact in ContactBindingList.Where(p => p.CustomerId == customer.Id).ToArray())
                    ContactBindingList.Remove(contact);
                return true;
            }
            return false;
        }
        finally
        {
            db?.Dispose();
        }
    }

    public async Task<bool> TryDeletePersonsAsync(List<CustomerContactPerson> persons)
    {
        var db = await _dbContextFactory.CreateDbContextAsync();
        try
        {
            var keys = persons.Select(p => p.Id).ToArray();
            // Only persons without references from subcontractors, projects or additions are
            // chosen; the database, not the list, decides which of the passed persons can go.
            var deleteKeys = await db.CustomerContactPerson.Where(p => keys.Contains(p.Id) && !p.Subcontractor.Any() && !p.ProjectCustomerContactPerson.Any() && !p.ProjectInvoiceCheckCustomerContactPerson.Any() && !p.AdditionCustomerContactPerson.Any() && !p.AdditionInvoiceCheckCustomerContactPerson.Any()).Select(p => p.Id).ToArrayAsync();
            // Returns true when at least one person was deleted. For example, if three are passed
            // and one is referenced, two are soft-deleted and removed from the list, the
            // referenced one stays, and the result is true.
            if (deleteKeys.Length != 0)
            {
                await db.SoftDeleteAsync<CustomerContactPerson>(p => deleteKeys.Contains(p.Id));
                foreach (var person in persons)
                {
                    if(deleteKeys.Contains(person.Id))
                        PersonBindingList.Remove(person);
                }
                return true;
            }
            return false;
        }
        finally
        {
            db?.Dispose();
        }
    }

    public async Task<bool> TryDeleteCategoryAsync(Customer customer)
    {
        // Deletion needs an assigned, non-predefined category that no other customer in the loaded
        // list uses; the customer being edited may hold it. The usage check is made in memory, not
        // in the database.
        if (customer.CustomerCategoryId is {} id && !CustomerCategory.IsPredefined(id) && BindingList.All(p => p.CustomerCategoryId != id || p.Id == customer.Id))
        {
            using var db = await _dbContextFactory.CreateDbContextAsync();
            await db.SoftDeleteAsync<CustomerCategory>(id);
            // The customer's reference is cleared only after the soft delete has succeeded.
            customer.CustomerCategoryId = null;
            var cat = CategoryBindingList.FirstOrDefault(p => p.Id == id);
            if (cat != null)
                CategoryBindingList.Remove(cat);
            return true;
        }
        return false;
    }

    public async Task<bool> TryDeleteSpecialityAsync(Customer customer)
    {
        // The speciality may still be used by this customer's own persons and contacts, but not by
        // any other customer, person or contact in the loaded lists.
        if (customer.CustomerSpecialityId is {} id && !BindingList.Any(p => p.CustomerSpecialityId == id && p.Id != customer.Id) && !PersonBindingList.Any(p => p.CustomerSpecialityId == id && p.CustomerId != customer.Id) && !ContactBindingList.Any(p => p.CustomerSpecialityId == id && p.CustomerId != customer.Id))
        {
            using var db = await _dbContextFactory.CreateDbContextAsync();
            await db.SoftDeleteAsync<CustomerSpeciality>(id);
            customer.CustomerSpecialityId = null;
            // The customer's own persons and contacts that held the deleted speciality are
            // cleared, so no reference to it is left in memory.
            foreach (var person in PersonBindingList.Where(p => p.CustomerId == customer.Id && p.CustomerSpecialityId == id).ToArray())
                person.CustomerSpecialityId = null;
            foreach (var contact in ContactBindingList.Where(p => p.CustomerId == customer.Id && p.CustomerSpecialityId == id).ToArray())
                contact.CustomerSpecialityId = null;
            var spec = SpecialityBindingList.FirstOrDefault(p => p.Id == id);
            if (spec != null)
                SpecialityBindingList.Remove(spec);
            return true;
        }
        return false;
    }

    public async Task DeleteContactsAsync(List<CustomerContactsBySpeciality> contacts)
    {
        var keys = contacts.Select(p => p.Id).ToArray();
        // An empty list opens no context and changes nothing.
        if (keys.Length != 0)
        {
            using var db = await _dbContextFactory.CreateDbContextAsync();
            await db.SoftDeleteAsync<CustomerContactsBySpeciality>(p => keys.Contains(p.Id));
            foreach (var contact in contacts)
                ContactBindingList.Remove(contact);
        }
    }

    private async Task bindList_ListChangedAsync(object? sender, ListChangedEventArgs e)
    {
        // Only property edits on existing rows are handled; additions, removals and resets are
        // ignored here.
        if (e.ListChangedType == ListChangedType.ItemChanged)
        {
            var db = await _dbContextFactory.CreateDbContextAsync();
            try 
            {
                // Notifications are off while Place or VisitPlace is written, so that write does
                // not re-enter this handler as a second ItemChanged.
                BindingList.RaiseListChangedEvents = false;
                var customer = BindingList[e.NewIndex];
                switch(e.PropertyDescriptor?.Name)
                {
                    case "Zip":
                        // A zip found in the ZipCode table sets Place to its place; an unknown,
                        // null or empty zip sets Place to null.
                        customer.Place = await GetPlaceByZipAsync(db, customer.Zip);
                        break;
                    case "VisitZip":
                        customer.VisitPlace = await GetPlaceByZipAsync(db, customer.VisitZip);
                        break;
                }
                // Entities for which IsAdded returns true are not saved here; only the zip lookup
                // and the notification apply to them.
                if (!customer.IsAdded())
                {
                    db.Track(customer);
                    await db.SaveChangesAsync();
                }
                BindingList.RaiseListChangedEvents = true;
                BindingList.ResetBindings();
                // Subscribers are notified only after the save and the view refresh have finished.
                await CustomerModifiedAsync(customer);
            }
            finally
            {
                // Repeated in finally so that a failed lookup or save does not leave notifications
                // switched off.
                BindingList.RaiseListChangedEvents = true;
                db?.Dispose();
            }
        }
    }

    private async Task personList_ListChangedAsync(object? sender, ListChangedEventArgs e)
    {
        if (e.ListChangedType == ListChangedType.ItemChanged)
        {
            // Notifications are switched off during the save and restored in finally;
            // ResetBindings comes after the finally, so it runs only when the save succeeded.
            PersonBindingList.RaiseListChangedEvents = false;
            try
            {
                var person = PersonBindingList[e.NewIndex];
                if (!person.IsAdded())
                {
                    var db = await _dbContextFactory.CreateDbContextAsync();
                    try
                    {
                        db.Track(person);
                        await db.SaveChangesAsync();
                    }
                    finally
                    {
                        db?.Dispose();
                    }
                }
            }
            finally
            {
                PersonBindingList.RaiseListChangedEvents = true;
            }
            PersonBindingList.ResetBindings();
        }
    }

    private async Task contactList_ListChangedAsync(object? sender, ListChangedEventArgs e)
    {
        if (e.ListChangedType == ListChangedType.ItemChanged)
        {
            ContactBindingList.RaiseListChangedEvents = false;
            var contact = ContactBindingList[e.NewIndex];
            // Notifications are restored both in finally and after the if, so they come back on
            // whether or not a save happened.
            if (!contact.IsAdded())
            {
                var db = await _dbContextFactory.CreateDbContextAsync();
                try
                {
                    db.Track(contact);
                    await db.SaveChangesAsync();
                }
                finally
                {
                    ContactBindingList.RaiseListChangedEvents = true;
                    db?.Dispose();
                }
            }
            ContactBindingList.RaiseListChangedEvents = true;
            ContactBindingList.ResetBindings();
        }
    }

    private Task<string?> GetPlaceByZipAsync(IApplicationDbContext db, string? zip)
    {
        // Returns null without querying when the zip is null or empty; when several rows share a
        // zip, FirstOrDefaultAsync returns the place from the first row the database returns.
        return !string.IsNullOrEmpty(zip) ? db.ZipCode.Where(c => c.Zip == zip).Select(p => p.Place).FirstOrDefaultAsync() : Task.FromResult((string?)null);
    }

    private async Task<IOpenApiSchema> GetUserSchemaAsync(IApplicationDbContext db)
    {
        // Uses the schema of the first user-defined field row whose type is Customer.
        var schema = await db.UserDefinedField.Where(c => c.Type == UserDefinedFieldType.Customer).Select(c => c.JsonSchema).FirstOrDefaultAsync();
        return new JsonSchemaString(schema).ToOpenApiSchema();
    }

    /// <summary>
    /// Supplies rows added through bound controls, giving each a fresh version 7 id and the
    /// user-defined JSON properties from the last loaded schema.
    /// </summary>
    private void BindingList_AddingNew(object? sender, AddingNewEventArgs e)
    {
        var customer = new Customer() { Id = Guid.CreateVersion7() };
        customer.AddJsonProperties(_userSchema);
        e.NewObject = customer;
    }
    
    public void Dispose()
    {
        // Releases the three list-changed subscriptions created in the constructor.
        _listChangedSubscription?.Dispose();
        _personListChangedSubscription?.Dispose();
        _contactListChangedSubscription?.Dispose();
    }
}
