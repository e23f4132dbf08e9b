/*
 * Tests that hours saved through SaveTimeEntryWithRecalculation are priced and reach a master
 * project's statistics board. WorkerAsync saves the hours settings with a 100 % fee code "T" plus
 * any extra fee codes, creates a worker at unit salary 50 and links each extra code to that
 * worker. RegisterAsync then saves one timework entry for that worker on code "T". Each test
 * builds its own SQLite AppHost and disposes it at the end.
 */
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.IncomingInvoice.Command;
using Misazo.MeldeVan.Application.MasterProject.Command;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Statistics.Query;
using Misazo.MeldeVan.Application.TimeTracking.Command;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// Hours registered as the hours register saves them (SaveTimeEntryWithRecalculation) for a worker at 50/h made in the
/// workers register, on the hours settings page's fee codes, and the master project's board over its projects.
/// </summary>
public class MasterBoardHoursTests
{
    /// <summary>
    /// Returns the worker id together with the "T" fee code id, the pair RegisterAsync needs to
    /// book hours.
    /// </summary>
    private static async Task<(Guid Worker, Guid Hours)> WorkerAsync(AppHost app, params FeeCode[] extraFeeCodes)
    {
        var hours = new FeeCode { Id = Guid.CreateVersion7(), Code = "T", Description = "Timer", Percent = 100m, AddFees = true };
        // The settings and all fee codes go in one Save request, so the extra codes exist before
        // the link rows below refer to them.
        await app.Mediator.Send(new Save([new TimeRegistrationSettings { Id = Guid.CreateVersion7() }, hours, .. extraFeeCodes]));
        var worker = new Worker { Id = Guid.CreateVersion7(), Firstname = "Ola", Code = "W1", UnitSalary = 50m };
        await app.Mediator.Send(new SaveWorker(worker));
        foreach (var feeCode in extraFeeCodes)
        {
            // The second test relies on this link to find a child timework row on the extra code.
            await app.Mediator.Send(new Save(new WorkerAdditionalFeeCode { Id = Guid.CreateVersion7(), WorkerId = worker.Id, FeeCodeId = feeCode.Id }));
        }

        return (worker.Id, hours.Id);
    }

    private static Task RegisterAsync(AppHost app, Guid projectId, (Guid Worker, Guid Hours) worker, decimal quantity) =>
        app.Mediator.Send(new SaveTimeEntryWithRecalculation(new Timework
        {
            Id = Guid.CreateVersion7(), ProjectId = projectId, WorkerId = worker.Worker, FeeCodeId = worker.Hours, Quantity = quantity,
            WorktimeFrom = new DateTime(2026, 1, 5, 7, 0, 0)
        }));

    /// <summary>
    /// Hus A with 8 hours (400) and Hus B with an incoming invoice line of 700: the master sums both into its real cost,
    /// and the registered hours show as timework.
    /// </summary>
    [Fact]
    public async Task MasterBoardSumsItsProjectsIncomingInvoicesAndShowsRegisteredHoursAsTimework()
    {
        using var app = new AppHost(sqlite: true);
        var (a, b) = (await app.Mediator.Send(new CreateProject(app.User.Id)), await app.Mediator.Send(new CreateProject(app.User.Id)));
        (a.Name, b.Name) = ("Hus A", "Hus B");
        await app.Mediator.Send(new SaveProject(a));
        await app.Mediator.Send(new SaveProject(b));
        var master = await app.Mediator.Send(new CreateMasterProject(app.User.Id, "Hus", "1", [a.Id, b.Id]));
        // 8 hours at the worker's 50 give Hus A a cost of 400.
        await RegisterAsync(app, a.Id, await WorkerAsync(app), 8m);
        var invoice = new Domain.Entities.IncomingInvoice { Id = Guid.CreateVersion7(), InvoiceNr = "10", CustomerName = "Sub AS", Amount = 700m };
        await app.Mediator.Send(new SaveIncomingInvoice(invoice, [], null!));
        // The 700 line is booked on Hus B, so it reaches the master only through its child
        // project.
        await app.Mediator.Send(new SaveIncomingInvoiceItem(invoice, new IncomingInvoiceItem { Id = Guid.Empty, IncomingInvoiceId = invoice.Id, ProjectId = b.Id, Amount = 700m }));

        // The board is asked for with every filter null except the master's id as the last
        // argument.
        var board = await app.Mediator.Send(new GetProjectStatistics(null, null, null, null, ProjectFilterDateType.Created, master.Id));

        var row = board.Items.Single(p => p.Id == master.Id);
        // Real cost 1100 is the 700 invoice cost plus Hus A's 400 in hours.
        Assert.Equal((700m, 1100m), (row.InvoiceCost, row.RealCost));
        // Hus A's registered hours count as timework quantity 8, with resource quantity 0.
        Assert.Equal([(ResourceType.Worker, 0m, 8m)], board.HoursData[a.Id].Select(p => (p.ResourceType, p.ResourceQuantity, p.TimeworkQuantity)));
    }

    /// <summary>
    /// A worker whose fee codes add "Diett" (fixed 100): 7.5 hours give the child row 750.
    /// </summary>
    [Fact]
    public async Task ExtraFeeCodeOfTheWorkerIsPricedOnItsChildRow()
    {
        using var app = new AppHost(sqlite: true);
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        var diett = new FeeCode { Id = Guid.CreateVersion7(), Code = "D", Description = "Diett", FixedCost = 100m };

        await RegisterAsync(app, project.Id, await WorkerAsync(app, diett), 7.5m);

        // A fresh context reads what was stored rather than the entities held by the test.
        await using var check = app.Db();
        var child = await check.Timework.SingleAsync(c => c.FeeCodeId == diett.Id);
        // The unit cost is the code's fixed cost of 100, and the quantity follows the 7.5 hours,
        // so 7.5 × 100 = 750.
        Assert.Equal((7.5m, 100m, 750m), (child.Quantity, child.UnitCost, child.TotalCost));
    }
}
