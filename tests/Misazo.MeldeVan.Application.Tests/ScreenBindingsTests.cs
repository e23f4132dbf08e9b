/*
 * Tests members that the screens bind and that are filled when their class loads: a customer's
 * contact-person list, and a project's two split options saved and read back.
 */
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using CustomerContactPerson = Misazo.MeldeVan.Domain.Entities.CustomerContactPerson;

/// <summary>
/// Members the screens bind, filled where their class is loaded.
/// </summary>
public class ScreenBindingsTests
{
    [Fact]
    public async Task CustomerListsPersonsColumnNamesItsContactPersons()
    {
        using var app = new AppHost(sqlite: true);
        var (customers, customer) = await ContactRegistryTests.AddCustomerAsync(app);
        foreach (var (first, last) in new[] { ("Ola", "Hansen"), ("Kari", "Nordmann") })
        {
            await customers.AddPersonAsync(new CustomerContactPerson { Id = Guid.CreateVersion7(), CustomerId = customer.Id, Firstname = first, Lastname = last });
        }

        await customers.LoadAsync();

        // The names are joined with comma and space in first-name order, so Kari comes before Ola
        // whatever order they were added in.
        Assert.Equal("Kari Nordmann, Ola Hansen", Assert.Single(customers.BindingList).Persons);
    }

    [Fact]
    public async Task MetadataSplitOptionsAreSavedAndReadBack()
    {
        using var app = new AppHost(sqlite: true);
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "Bridge";
        await app.Mediator.Send(new Save(project, true));

        // As the metadata screen loads the project, and saves it with its two checks ticked.
        var loaded = await app.Mediator.Send(new GetProjectById(project.Id));
        (loaded.SplitOnPostLevel, loaded.SplitOn1StChapterLevel) = (true, true);
        // Both saves run in the order the metadata screen uses, and the read-back checks that both
        // flags are stored.
        await app.Mediator.Send(new Save(loaded));
        await app.Mediator.Send(new SaveProject(loaded));

        var read = await app.Mediator.Send(new GetProjectById(project.Id));
        Assert.Equal((true, true), (read.SplitOnPostLevel, read.SplitOn1StChapterLevel));
    }
}
