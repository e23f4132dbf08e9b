/*
 * Checks that an enum value one handler writes is read with the same meaning by another part, for
 * tender types, heartbeat status, resource statistics show modes and contract status and standard.
 * Each test seeds rows through a short-lived context and then reads the result from the request or
 * from a fresh context. The contract tests share SendContractAsync. It builds the contract sync
 * model for a seeded project and serialises it with the same JSON options the client gets, so the
 * asserted strings are exactly the ones that would be sent.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.ServiceBus.Query;
using Misazo.MeldeVan.Application.Statistics.Query;
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Connected;
using Misazo.MeldeVan.Json;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// A name one part writes and the name another part reads for the same meaning meet: the tender
/// type, the integration status, the resource statistics' show modes and the connected contract
/// status and standard.
/// </summary>
public class EnumMeaningTests
{
    [Fact]
    public async Task ANewTenderGivenPostsBecomesTheFixedPriceTenderTheOffersScreenLetsSelectPostsFor()
    {
        using var app = new AppHost();
        Guid tenderId = Guid.CreateVersion7();
        await using (var db = app.Db())
        {
            // As the subcontractor screen adds a new tender.
            db.Track(new Domain.Entities.Tender { Id = tenderId, ProjectId = Guid.CreateVersion7(), Name = "Ground", TenderType = TenderType.Standard });
            await db.SaveChangesAsync();
        }

        // A single selected post on a tender stored as Standard. The save reports a changed tender
        // budget, and the tender is stored afterwards as FixedPrice.
        var post = new TenderBudget { Id = Guid.CreateVersion7(), TenderId = tenderId, PostNr = "01", Selected = true, DescriptionText = new Domain.Entities.Text { Id = Guid.CreateVersion7() } };
        var result = await app.Mediator.Send(new SaveSelectedPosts(tenderId, [post]));

        Assert.True(result.TenderBudgetChanged);
        await using var check = app.Db();
        Assert.Equal(TenderType.FixedPrice, (await check.Tender.SingleAsync(c => c.Id == tenderId)).TenderType);
    }

    /// <summary>
    /// Minus two minutes falls inside the five-minute window and reads Enabled. Minus ten falls
    /// outside it and reads Inaccessible.
    /// </summary>
    [Theory]
    [InlineData(-2, ServiceStatus.Enabled)]
    [InlineData(-10, ServiceStatus.Inaccessible)]
    public async Task ASmartDokHeartbeatWithinFiveMinutesReadsAsTheStatusTheTimeRegistrationScreenEnablesSyncFor(int minutes, ServiceStatus shown)
    {
        using var app = new AppHost();
        await using (var db = app.Db())
        {
            // The heartbeat is set relative to DateTime.UtcNow, so the stored time is in UTC and
            // the handler's window is measured against that.
            db.Track(new ServiceBusInfo { Id = Guid.CreateVersion7(), SmartDokHeartbeat = DateTime.UtcNow.AddMinutes(minutes) });
            await db.SaveChangesAsync();
        }

        Assert.Equal(shown, await app.Mediator.Send(new GetSmartDokStatus()));
    }

    [Fact]
    public async Task TheResourceGroupListOfAProjectWithHoursInAGroupIsNotEmptyInTheOwnModeTheViewReturns()
    {
        using var app = new AppHost();
        // The ids chain a resource group, tender, tender budget, control post, post control and
        // post control task, so the statistics query can walk from the project to the task's
        // group.
        Guid projectId = Guid.CreateVersion7(), group = Guid.CreateVersion7(), tender = Guid.CreateVersion7(), tenderBudget = Guid.CreateVersion7(),
            post = Guid.CreateVersion7(), control = Guid.CreateVersion7(), customer = Guid.CreateVersion7();
        await using (var db = app.Db())
        {
            db.Track(new ResourceGroup { Id = group, Name = "Crew" });
            db.Track(new Domain.Entities.Tender { Id = tender, ProjectId = projectId, Name = "Ground" });
            db.Track(new TenderBudget { Id = tenderBudget, TenderId = tender, PostNr = "01" });
            db.Track(new ControlPost { Id = post, BudgetId = tenderBudget });
            db.Track(new PostControl { Id = control, PostId = post });
            // The task names the group and a customer, with Amount 500 and Quantity 5. With
            // EmptyCustomerList the group comes back once under ShowOwn and never under ShowSub.
            db.Track(new PostControlTask { Id = Guid.CreateVersion7(), PostControlId = control, TaskPostControlId = control, TenderBudgetId = tenderBudget, CustomerId = customer, ResourceGroupId = group, Amount = 500m, Quantity = 5m });
            await db.SaveChangesAsync();
        }

        await using var context = app.Db();
        // The handler is built by hand here so it gets an EmptyCustomerList instead of whatever
        // the container would supply.
        var rows = await new GetResourceGroupStatisticsHandler(context, new EmptyCustomerList()).Handle(new GetResourceGroupStatistics(projectId), default);

        // The presenter keeps the rows whose mode equals the view's, or every row for All.
        Assert.Equal(group, Assert.Single(rows, p => p.ShowMode == StatisticShowMode.ShowOwn).ResourceGroupId);
        Assert.Empty(rows.Where(p => p.ShowMode == StatisticShowMode.ShowSub));
    }

    [Fact]
    public async Task TheContractTheSyncModelBuildsForANotConnectedProjectGoesOutAsNotConnected()
    {
        // For a project with ContractType.None, the serialised contract carries the status string
        // "NotConnected".
        Assert.Contains("\"status\":\"NotConnected\"", await SendContractAsync(ContractType.None));
    }

    /// <summary>
    /// Each contract type goes out under the standard string in its row, and
    /// TypeConverter.ConvertStandard maps the deserialised Standard back to the same type. For
    /// example, Ns8406 goes out as "NS8406_2009".
    /// </summary>
    [Theory]
    [InlineData(ContractType.Ns8405, "NS8405")]
    [InlineData(ContractType.Ns8406, "NS8406_2009")]
    [InlineData(ContractType.Ns8407, "NS8407")]
    [InlineData(ContractType.Ns8415, "NS8415")]
    [InlineData(ContractType.Ns8416, "NS8416")]
    [InlineData(ContractType.Ns8417, "NS8417")]
    public async Task AProjectsContractGoesOutUnderTheFirstCommitsStandardNameAndComesBackAsItsContractType(ContractType type, string standard)
    {
        var sent = await SendContractAsync(type);

        Assert.Contains($"\"standard\":\"{standard}\"", sent);
        Assert.Equal(type, TypeConverter.ConvertStandard(Json.Deserialize<Connected.Projects.Models.Contract>(sent)!.Standard));
    }

    // The options the shell hands the connected client's serializer.
    private static readonly SystemTextJsonSerializer Json = new(JsonSerializerDefaultsFactory.CreateDefaultOptions());

    /// <summary>
    /// The budget contract the sync model builds for a not-connected project of the given type, as the client writes it.
    /// </summary>
    private static async Task<string> SendContractAsync(ContractType type)
    {
        using var app = new AppHost(sqlite: true);
        var projectId = Guid.CreateVersion7();
        await using (var db = app.Db())
        {
            db.Track(new Domain.Entities.Project { Id = projectId, Name = "Bridge", Number = "P1", ContractType = type });
            await db.SaveChangesAsync();
        }

        // The scope is built with NotConnected status and both flags false, and projectId fills
        // both of the first two arguments.
        var scope = new ConnectedProject(projectId, projectId, Guid.CreateVersion7(), GeminiConnectedProjectStatus.NotConnected, false, false).Scope(Guid.CreateVersion7());
        // The factory wraps app.Db, so the builder opens its own contexts on the seeded store.
        // Passing withPostNumberParts false leaves the post number parts out of the model.
        var contract = await new SyncModelBuilder(new ApplicationDbContextFactory(app.Db), Json).GetContractSyncModelAsync(scope, withPostNumberParts: false);
        // Serialising contract.Model with the shared Json gives the property names and enum
        // strings the asserts search for.
        return Json.Serialize(contract.Model);
    }
}
