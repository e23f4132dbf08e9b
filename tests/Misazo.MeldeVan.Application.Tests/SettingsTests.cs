/*
 * Checks the company and time registration settings pages by sending the get and save requests
 * their presenters send and reading the stored values back. Both tests first seed lookup rows
 * through app.Db(). They then save twice, once for a new record and once after reloading it, so
 * the second save must update the first rather than lose its values. The time registration test
 * also sends UpdateWorkerUnitCost after its second save and reads the worker row directly to see
 * the result.
 */
using Misazo.MeldeVan.Application.Customer.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.TimeTracking.Command;
using Misazo.MeldeVan.Application.TimeTracking.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The settings pages' values, sent through the requests CompanyPresenter and
/// TimeRegistrationPresenter send when their view is ready and when it saves.
/// </summary>
public class SettingsTests
{
    [Fact]
    public async Task CompanyEnteredOnTheSettingsPageIsSavedWithThePlaceOfItsPostalCodeAndReadBack()
    {
        using var app = new AppHost();
        // A ZipCode row is stored first, so GetCachedZipCode has a place to return when the postal
        // code is typed on the second visit.
        await using (var db = app.Db())
        {
            db.Track(new ZipCode { Id = Guid.CreateVersion7(), Zip = "0150", Place = "Oslo" });
            await db.SaveChangesAsync();
        }

        var company = await app.Mediator.Send(new GetCompany()) ?? new();
        company.Name = "Builder AS";
        company.Address = "Street 1";
        company.RegistryNumber = "987654321";
        company.Url = "builder.example";
        company.LogoAlignment = LogoAlignment.Middle;
        company.Logo = [1, 2, 3];
        // This first save carries no postal code; Zip and Place are set only on the reloaded
        // record.
        await app.Mediator.Send(new Save(company));

        // On the next visit the postal code is entered: the save looks up its place.
        var loaded = await app.Mediator.Send(new GetCompany());
        loaded.Zip = "0150";
        // Change tracking must already work on a record fresh from GetCompany, because the place
        // lookup follows the changed postal code.
        Assert.True(loaded.IsModified(c => c.Zip));
        // With no cached entry, the null-conditional gives null and Place is cleared; here the
        // seeded row supplies it.
        loaded.Place = (await app.Mediator.Send(new GetCachedZipCode(loaded.Zip)))?.Place;
        await app.Mediator.Send(new Save(loaded));

        var saved = await app.Mediator.Send(new GetCompany());
        Assert.Equal(("Builder AS", "Street 1", "0150", "Oslo", "987654321", "builder.example", LogoAlignment.Middle),
            (saved.Name, saved.Address, saved.Zip, saved.Place, saved.RegistryNumber, saved.Url, saved.LogoAlignment));
        // The logo bytes from the first save must survive the second save, which left them
        // untouched.
        Assert.Equal(new byte[] { 1, 2, 3 }, saved.Logo);
    }

    /// <summary>
    /// The worker starts with a unit salary of 200. After the costs 20 and 5 are saved,
    /// UpdateWorkerUnitCost is expected to leave a unit cost of 250, which matches 200 + 20 + 5.
    /// </summary>
    [Fact]
    public async Task TimeRegistrationSettingsAndFeeCodesAreSavedTogetherAndTheCostsReachTheWorkers()
    {
        using var app = new AppHost();
        var workerId = Guid.CreateVersion7();
        await using (var db = app.Db())
        {
            db.Track(new FeeCode { Id = Guid.CreateVersion7(), Code = "W", Description = "Worker" });
            db.Track(new FeeCode { Id = Guid.CreateVersion7(), Code = "M", Description = "Machine", IsMachineFeeCode = true });
            db.Track(new Worker { Id = workerId, Firstname = "Kari", UnitSalary = 200 });
            await db.SaveChangesAsync();
        }

        // As the page is made ready: no settings are stored yet, so a new record is shown.
        var settings = await app.Mediator.Send(new GetTimeRegistrationSettings()) ?? new TimeRegistrationSettings { Id = Guid.CreateVersion7() };
        // GetFeeCodes filters by the predicate given, and each side must hold exactly one code for
        // the Assert.Single calls below.
        var workerFeeCodes = await app.Mediator.Send(new GetFeeCodes(c => !c.IsMachineFeeCode));
        var machineFeeCodes = await app.Mediator.Send(new GetFeeCodes(c => c.IsMachineFeeCode));
        settings.DayWorkload = 7.5m;
        settings.DayStartTime = new DateTime(2026, 1, 1, 7, 0, 0);
        settings.WorkerFeeCodeId = Assert.Single(workerFeeCodes).Id;
        settings.MachineFeeCodeId = Assert.Single(machineFeeCodes).Id;
        machineFeeCodes[0].Percent = 12;
        // Save takes one mixed list, so the settings row and both fee code lists are stored in one
        // call, including the machine code's Percent of 12.
        await app.Mediator.Send(new Save([settings, .. workerFeeCodes, .. machineFeeCodes]));

        // On the next visit the costs are entered: the save updates the workers' unit costs.
        settings = await app.Mediator.Send(new GetTimeRegistrationSettings());
        workerFeeCodes = await app.Mediator.Send(new GetFeeCodes(c => !c.IsMachineFeeCode));
        settings.RegularCost = 20;
        settings.SocialIrregularCost = 5;
        workerFeeCodes[0].ShowInTimeStat = true;
        Assert.True(settings.IsModified(c => c.RegularCost, c => c.SocialIrregularCost));
        // This save sends only the worker fee codes, so the machine code's Percent must stay at
        // the 12 stored by the first save.
        await app.Mediator.Send(new Save([settings, .. workerFeeCodes]));
        // Sent after the save, with the same settings instance that carries the new costs.
        await app.Mediator.Send(new UpdateWorkerUnitCost(settings));

        var loaded = await app.Mediator.Send(new GetTimeRegistrationSettings());
        Assert.Equal((7.5m, 20m, 5m, 7, workerFeeCodes[0].Id, machineFeeCodes[0].Id),
            (loaded.DayWorkload, loaded.RegularCost, loaded.SocialIrregularCost, loaded.DayStartTime!.Value.Hour, loaded.WorkerFeeCodeId, loaded.MachineFeeCodeId));
        Assert.Equal(12m, (await app.Mediator.Send(new GetFeeCodes(c => c.IsMachineFeeCode)))[0].Percent);
        Assert.True((await app.Mediator.Send(new GetFeeCodes(c => !c.IsMachineFeeCode)))[0].ShowInTimeStat);
        await using var check = app.Db();
        Assert.Equal(250m, (await check.Worker.SingleAsync(c => c.Id == workerId)).UnitCost);
    }
}
