using System.Reflection;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Module.Binding;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using CustomerContactPerson = Misazo.MeldeVan.Domain.Entities.CustomerContactPerson;

/// <summary>
/// The contact registry's own CustomerList, as the customer screen and the create-customer dialog use it: a customer
/// added as a new grid row, then a contact person typed into the persons grid.
/// </summary>
public class ContactRegistryTests
{
    /// <summary>
    /// The customer "Kommunen" added as a new row of the customer grid.
    /// </summary>
    internal static async Task<(CustomerList Customers, Domain.Entities.Customer Customer)> AddCustomerAsync(AppHost app)
    {
        var customers = new CustomerList(new ApplicationDbContextFactory(app.Db));
        await customers.LoadAsync();
        var customer = customers.BindingList.AddNew();
        customer.Name = "Kommunen";
        await customers.AddAsync(customer);
        return (customers, customer);
    }

    private static async Task<(CustomerList Customers, CustomerContactPerson Person)> AddCustomerWithPersonAsync(AppHost app)
    {
        var (customers, customer) = await AddCustomerAsync(app);
        var person = new CustomerContactPerson { Id = Guid.CreateVersion7(), CustomerId = customer.Id };
        person.Firstname = "Kari";
        person.Lastname = "Nordmann";
        await customers.AddPersonAsync(person);
        return (customers, person);
    }

    [Fact]
    public async Task CustomerAddedInTheRegistryIsActiveAndItsPersonReadsBackByFullName()
    {
        using var app = new AppHost(sqlite: true);
        var (customers, person) = await AddCustomerWithPersonAsync(app);
        // An edit in the persons grid is saved by the list as the name changes.
        person.Lastname = "Hansen";

        await customers.LoadAsync();
        Assert.True(Assert.Single(customers.BindingList).IsActive);
        Assert.Equal("Kari Hansen", Assert.Single(customers.PersonBindingList, c => c.Id == person.Id).FullName);
    }

    [Fact]
    public async Task ProjectSelectorsRequestGivesTheProjectsContactPerson()
    {
        using var app = new AppHost(sqlite: true);
        var (_, person) = await AddCustomerWithPersonAsync(app);
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        (project.Name, project.CustomerId, project.CustomerContactPersonId) = ("Skole", person.CustomerId, person.Id);
        await app.Mediator.Send(new Save(project, true));

        // The selector's request as its presenter makes it for the shell's database (no other database given).
        var request = (GetProjects)typeof(ProjectsSelectorPresenter).GetMethod("GetProjectRequest", BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, [null, false, true, null])!;

        Assert.Equal("Kari Nordmann", Assert.Single(await app.Mediator.Send(request), c => c.Id == project.Id).CustomerContactPerson?.FullName);
    }
}
