/*
 * Seeds one project with two cost groups, own and tendered posts, an approved and a notified
 * addition, one resource's calculation lines, worker and machine hours, and incoming invoices with
 * and without a tender, all saved in one context. It then reads GetCostGroupStatistics and
 * GetProjectStatistics for the same data. The test checks that the All rows sum to the project
 * statistics and that each All row equals its Own plus Sub rows. It then pins how posts,
 * additions, hours and invoices split between Own and Sub. Last, it checks the hours-only figures
 * of a post and of the resource-group rows.
 */
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Statistics.Query;
using Misazo.MeldeVan.Domain.Enums;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using Misazo.MeldeVan.Domain.Entities;
using BudgetPost = Misazo.MeldeVan.Domain.Entities.Budget;
using ResourceRow = Misazo.MeldeVan.Domain.Entities.Resource;

/// <summary>
/// A project with own and tendered posts, an approved and a not approved addition, hours and invoices
/// with and without a tender, in two cost groups, and a worker's calculation lines on an own post of each and on a tendered post. The hours carry no date:
/// the week grouping is a SQL Server function that neither test provider runs, and SQLite cannot even take it into a query, so this runs in memory.
/// </summary>
public class CostGroupStatisticsTests
{
    [Fact]
    public async Task AllRowsAddUpToTheProjectStatisticsAndOwnPlusSubGiveAll()
    {
        using var app = new AppHost();
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        await app.Mediator.Send(new SaveProject(project));
        // Every id is drawn up front so the rows below can point at each other before the single
        // save.
        Guid Id() => Guid.CreateVersion7();
        Guid ground = Id(), walls = Id(), tender = Id(), ownPost = Id(), subPost = Id(), wallPost = Id(), subAddition = Id(), approved = Id(), notified = Id(),
            worker = Id(), machine = Id(), customer = Id(), ownInvoice = Id(), subInvoice = Id(), crew = Id(), builder = Id();
        await using (var db = app.Db())
        {
            db.Track(new CostGroup { Id = ground, Code = "10", Description = "Ground" });
            db.Track(new CostGroup { Id = walls, Code = "20", Description = "Walls" });
            db.Track(new Tender { Id = tender, ProjectId = project.Id, Name = "Ground", SequenceNr = 1 });
            db.Track(new Addition { Id = approved, ProjectId = project.Id, Number = "1", Name = "Ok", AdditionStatus = AdditionStatus.Approved });
            db.Track(new Addition { Id = notified, ProjectId = project.Id, Number = "2", Name = "Asked", AdditionStatus = AdditionStatus.Notified });
            // Quantity 10 with prognosed 12 gives the correction 12 / 10, so the Own Ground
            // corrected price is 150 × 1.2 = 180.
            db.Track(new BudgetPost { Id = ownPost, ProjectId = project.Id, PostNr = "01", Quantity = 10m, PrognosedQuantity = 12m, PostCost = 100m, PostPrice = 150m, CostGroupId = ground });
            // This post has no quantity and is tied to the tender by the TenderBudget row below,
            // so its 200 / 260 lands in Ground's Sub row unchanged.
            db.Track(new BudgetPost { Id = subPost, ProjectId = project.Id, PostNr = "02", PostCost = 200m, PostPrice = 260m, CostGroupId = ground });
            db.Track(new BudgetPost { Id = wallPost, ProjectId = project.Id, PostNr = "03", Quantity = 1m, PrognosedQuantity = 1m, PostCost = 50m, PostPrice = 70m, CostGroupId = walls });
            // This approved addition is also tendered, so it counts as Walls Sub additions: 40 × 3
            // / 2 = 60 corrected. It adds nothing to original cost.
            db.Track(new BudgetPost { Id = subAddition, ProjectId = project.Id, AdditionId = approved, PostNr = "A1", Quantity = 2m, PrognosedQuantity = 3m, PostCost = 40m, PostPrice = 50m, CostGroupId = walls });
            // This addition is only notified; its 999 figures must appear in no total, which the
            // asserted AdditionsCost of 60 confirms.
            db.Track(new BudgetPost { Id = Id(), ProjectId = project.Id, AdditionId = notified, PostNr = "A2", PostCost = 999m, PostPrice = 999m, CostGroupId = walls });
            db.Track(new ResourceGroup { Id = crew, Name = "Crew" });
            db.Track(new ResourceRow { Id = builder, Name = "Builder", ResourceType = ResourceType.Worker, ResourceGroupId = crew, ProjectId = project.Id });
            // The builder's lines sit on the own Ground post, the Walls post and the tendered
            // post, so each cost group gets a Crew row in the hours view.
            db.Track(new Calculation { Id = Id(), BudgetId = ownPost, ResourceId = builder, ResourceQuantity = 5m, PostCost = 40m, PostPrice = 60m });
            db.Track(new Calculation { Id = Id(), BudgetId = wallPost, ResourceId = builder, ResourceQuantity = 2m, PostCost = 20m, PostPrice = 30m });
            db.Track(new Calculation { Id = Id(), BudgetId = subPost, ResourceId = builder, ResourceQuantity = 3m, PostCost = 30m, PostPrice = 45m });
            db.Track(new TenderBudget { Id = Id(), TenderId = tender, BudgetId = subPost, PostNr = "02" });
            db.Track(new TenderBudget { Id = Id(), TenderId = tender, BudgetId = subAddition, PostNr = "A1" });
            db.Track(new Worker { Id = worker, Firstname = "Ola", Lastname = "Nord", Code = "W1", ResourceId = builder });
            db.Track(new Machine { Id = machine, Name = "Digger", Code = "M1" });
            // The worker's 8 h / 400 and the machine's 1 h / 150 make Ground's own hours cost 550;
            // the machine's 300 is Walls' own 300.
            db.Track(new Timework { Id = Id(), ProjectId = project.Id, WorkerId = worker, Quantity = 8m, TotalCost = 400m, CostGroupId = ground });
            db.Track(new Timework { Id = Id(), ProjectId = project.Id, MachineId = machine, Quantity = 2m, TotalCost = 300m, CostGroupId = walls });
            db.Track(new Timework { Id = Id(), ProjectId = project.Id, MachineId = machine, Quantity = 1m, TotalCost = 150m, CostGroupId = ground });
            db.Track(new Customer { Id = customer, Name = "Sub AS" });
            db.Track(new IncomingInvoice { Id = ownInvoice, CustomerId = customer, InvoiceNr = "I1" });
            db.Track(new IncomingInvoice { Id = subInvoice, CustomerId = customer, InvoiceNr = "I2" });
            // The invoice line without a tender is Own Ground's 70; the one with a tender is Sub
            // Walls' 90.
            db.Track(new IncomingInvoiceItem { Id = Id(), IncomingInvoiceId = ownInvoice, ProjectId = project.Id, Amount = 70m, CostGroupId = ground });
            db.Track(new IncomingInvoiceItem { Id = Id(), IncomingInvoiceId = subInvoice, ProjectId = project.Id, Amount = 90m, CostGroupId = walls, TenderId = tender });
            await db.SaveChangesAsync();
        }

        var result = await app.Mediator.Send(new GetCostGroupStatistics(project.Id));
        // Assert.Single relies on this host holding only the one project, since no filter is
        // given.
        var stats = Assert.Single((await app.Mediator.Send(new GetProjectStatistics(null, null, null, null, ProjectFilterDateType.None))).Items);

        var all = result.FindAll(p => p.Type == StatisticShowMode.All);
        Assert.Equal((stats.PostCost, stats.PostPrice, stats.CorrectedPostCost, stats.CorrectedPostPrice, stats.AdditionsCost, stats.AdditionsPrice, stats.WorkerCost + stats.MachineCost, stats.ProducedPostCost, stats.InvoiceCost),
            (all.Sum(p => p.OriginalCost), all.Sum(p => p.OriginalPrice), all.Sum(p => p.CorrectedCost), all.Sum(p => p.CorrectedPrice), all.Sum(p => p.AdditionsCost), all.Sum(p => p.AdditionsPrice), all.Sum(p => p.HoursCost), all.Sum(p => p.ProducedCost), all.Sum(p => p.InvoicesCost)));
        // The expected totals are traced from the seed data: 350 = 100 + 200 + 50 posts without
        // additions, 60 is the corrected approved addition, 850 = 400 + 300 + 150 hours, and 160 =
        // 70 + 90 invoices.
        Assert.Equal((350m, 60m, 850m, 160m), (stats.PostCost, stats.AdditionsCost, stats.WorkerCost + stats.MachineCost, stats.InvoiceCost));

        // Every figure of an All row, including its post and invoice list counts, must be the sum
        // of the matching Own and Sub rows.
        foreach (var row in all)
        {
            var own = result.Single(p => p.CostGroupId == row.CostGroupId && p.Type == StatisticShowMode.Own);
            var sub = result.Single(p => p.CostGroupId == row.CostGroupId && p.Type == StatisticShowMode.Sub);
            Assert.Equal((row.OriginalCost, row.CorrectedPrice, row.AdditionsCost, row.HoursCost, row.InvoicesOwnCost, row.InvoicesTenderCost, row.BudgetList.Count, row.InvoiceList.Count),
                (own.OriginalCost + sub.OriginalCost, own.CorrectedPrice + sub.CorrectedPrice, own.AdditionsCost + sub.AdditionsCost, own.HoursCost + sub.HoursCost,
                 own.InvoicesOwnCost + sub.InvoicesOwnCost, own.InvoicesTenderCost + sub.InvoicesTenderCost, own.BudgetList.Count + sub.BudgetList.Count, own.InvoiceList.Count + sub.InvoiceList.Count));
        }

        // Tendered posts and invoices with a tender are the subcontractors'; hours are only the company's own.
        Assert.Equal([("10 Ground", StatisticShowMode.Own, 100m, 180m, 0m, 550m, 70m), ("10 Ground", StatisticShowMode.Sub, 200m, 260m, 0m, 0m, 0m),
                      ("20 Walls", StatisticShowMode.Own, 50m, 70m, 0m, 300m, 0m), ("20 Walls", StatisticShowMode.Sub, 0m, 0m, 60m, 0m, 90m)],
            result.Where(p => p.Type != StatisticShowMode.All).OrderBy(p => p.Description).ThenBy(p => p.Type)
                .Select(p => (p.Description, p.Type, p.OriginalCost, p.CorrectedPrice, p.AdditionsCost, p.HoursCost, p.InvoicesCost)));
        // The Sub Walls list holds only A1, because the notified A2 is left out. Its corrected
        // cost 60 is 40 × 3 / 2.
        var subWalls = result.Single(p => p.CostGroupId == walls && p.Type == StatisticShowMode.Sub);
        Assert.Equal(("A1", 40m, 60m), (Assert.Single(subWalls.BudgetList).Postnr, subWalls.BudgetList[0].PostCost, subWalls.BudgetList[0].CorrectedCost));
        // Hours belong only to the company's own rows, so no Sub row lists any.
        Assert.All(result.FindAll(p => p.Type == StatisticShowMode.Sub), p => Assert.Empty(p.HourList));
        // The real-hours tab has one row per year and week: the worker's (Crew) and the machine's (no group) hours in Ground are one row.
        var week = Assert.Single(result.Single(p => p.CostGroupId == ground && p.Type == StatisticShowMode.Own).HourList);
        // The hours carry no date, so year and week are both 0. Worker and machine hours then fall
        // into one row: 8 h / 400 and 1 h / 150.
        Assert.Equal((0, 0, 8m, 400m, 1m, 150m), (week.Year, week.Week, week.WorkerHours, week.WorkerCost, week.MachineHours, week.MachineCost));
        Assert.All(result, p => Assert.NotNull(p.CalcList));

        // With the hours button down a post shows its worker and machine calculation lines, corrected by its prognosed quantity,
        // and each cost group has one resource-group row with the calculated cost (Own: of its own posts' lines) and the cost of
        // Crew's hours booked in the group as produced cost (the machine has no resource, so Walls has none).
        var ownGroundPost = Assert.Single(result.Single(p => p.CostGroupId == ground && p.Type == StatisticShowMode.Own).BudgetList);
        // Setting OnlyHours switches the post to its worker and machine lines: 40 / 60, corrected
        // by 12 / 10 to 48 / 72.
        ownGroundPost.OnlyHours = true;
        Assert.Equal((40m, 60m, 48m, 72m), (ownGroundPost.PostCost, ownGroundPost.PostPrice, ownGroundPost.CorrectedCost, ownGroundPost.CorrectedPrice));
        var hoursRows = result.FindAll(p => p.Type != StatisticShowMode.Sub).OrderBy(p => p.Description).ThenBy(p => p.Type).ToList();
        hoursRows.ForEach(p => p.OnlyHours = true);
        // Ground's All row takes 70 = 40 + 30, the tendered post's line included. Its corrected 78
        // is 48 + 30, since that post has no quantity to correct by. Produced cost is the Crew
        // worker's 400 in Ground and 0 in Walls, where only the machine without a resource booked
        // hours.
        Assert.Equal([(ground, "Crew", 70m, 78m, 400m, 228m), (ground, "Crew", 40m, 48m, 400m, 198m), (walls, "Crew", 20m, 20m, 0m, 320m), (walls, "Crew", 20m, 20m, 0m, 320m)],
            hoursRows.Select(p => (Assert.Single(p.CalcList), p)).Select(r => ((Guid?)r.Item1.CostGroupId, r.Item1.ResourceGroupName, r.Item1.CalcHoursCost, r.Item1.CalcCorrectedCost, r.p.ProducedCost, r.p.PrognosedCost)));
    }
}
