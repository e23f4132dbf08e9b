using System.Reflection;
using Misazo.MeldeVan.Application.MasterProject.Command;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using ResourceBank = Misazo.MeldeVan.Domain.Entities.ResourceBank;
using ResourceGroup = Misazo.MeldeVan.Domain.Entities.ResourceGroup;

/// <summary>
/// The master project's selector, and members the resource, fee code and customer screens bind, saved and read
/// back through the requests those screens send.
/// </summary>
public class SelectorsAndBindingsTests
{
    [Fact]
    public async Task LinkersSelectorLeavesOutTheSubprojectOfAMaster()
    {
        using var app = new AppHost(sqlite: true);
        var (b, c) = (await app.Mediator.Send(new CreateProject(app.User.Id)), await app.Mediator.Send(new CreateProject(app.User.Id)));
        // As the new-project dialog saves them, then the linker makes master A over B.
        await app.Mediator.Send(new Save(b, true));
        await app.Mediator.Send(new Save(c, true));
        await app.Mediator.Send(new CreateMasterProject(app.User.Id, "A", "1", [b.Id]));

        // The selector's request as its presenter makes it for the linker's view (ShowSubprojects = false, no master given).
        var request = (GetProjects)typeof(ProjectsSelectorPresenter).GetMethod("GetProjectRequest", BindingFlags.NonPublic | BindingFlags.Static)!
            .Invoke(null, [null, false, false, null])!;

        Assert.Equal([c.Id], (await app.Mediator.Send(request)).Select(p => p.Id));
    }

    [Fact]
    public async Task FeeCodesUnitIsSavedAndReadBack()
    {
        using var app = new AppHost(sqlite: true);
        // As the fee code grid saves a row that passed validation: its code and unit typed, an Id given.
        await app.Mediator.Send(new Save(new FeeCode { Id = Guid.CreateVersion7(), Code = "T", Unit = "timer" }));

        Assert.Equal("timer", Assert.Single(await app.Mediator.Send(new GetFeeCodes())).Unit);
    }

    [Fact]
    public async Task ResourceGroupsProductionCodeTypedIntoItsRowIsSavedAndReadBack()
    {
        using var app = new AppHost(sqlite: true);
        // A bank as the add-bank dialog saves it, then a group added under it and its production code typed afterwards.
        var bank = new ResourceBank { Id = Guid.CreateVersion7(), IsReal = true, Name = "Region" };
        await app.Mediator.Send(new Save([bank]));
        var group = new ResourceGroup { IsActive = true, Name = "Betong" };
        await app.Mediator.Send(new SaveResourceGroupWithBank(group, bank, false));
        group.ProductionCode = "B1";
        await app.Mediator.Send(new SaveResourceGroupWithBank(group, null!, false));

        var read = await app.Mediator.Send(new GetResourceGroups { Predicate = ResourceGroup.IsNotDirectCostAndNotFromPriceRequestExpr, IncludeResourceGroupBankRelation = true });
        Assert.Equal("B1", Assert.Single(read).ProductionCode);
    }

    [Fact]
    public async Task BanksListedForTheChoosersShowTheirNameAsNativeName()
    {
        using var app = new AppHost(sqlite: true);
        await app.Mediator.Send(new Save([new ResourceBank { Id = Guid.CreateVersion7(), IsReal = true, Name = "Region" }]));

        Assert.Equal("Region", Assert.Single(await app.Mediator.Send(new GetResourceBanks())).NativeName);
    }

    [Fact]
    public async Task CustomersContactBySpecialityKeepsItsAddress()
    {
        using var app = new AppHost(sqlite: true);
        var (customers, customer) = await ContactRegistryTests.AddCustomerAsync(app);
        await customers.AddSpecialityAsync("Elektro", customer);

        // As the customer screen's contacts grid adds a row once its speciality is chosen.
        await customers.AddContactAsync(new CustomerContactsBySpeciality
        {
            Id = Guid.Empty, CustomerId = customer.Id, CustomerSpecialityId = customer.CustomerSpecialityId,
            AddressCategory = AddressCategory.Email, AddressSpecifier = "Vakt", AddressData = "vakt@kommunen.no"
        });

        await customers.LoadContactsAsync();
        var contact = Assert.Single(customers.ContactBindingList);
        Assert.Equal((AddressCategory.Email, "Vakt", "vakt@kommunen.no"), (contact.AddressCategory, contact.AddressSpecifier, contact.AddressData));
    }
}
