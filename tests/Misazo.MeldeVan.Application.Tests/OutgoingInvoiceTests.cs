/*
 * Tests outgoing invoices end to end through the mediator, on projects whose posts come either
 * from direct inserts or from the same commands the budget screen uses. The shared helpers build a
 * priced project, add posts, record released measurements and list invoices with their lines.
 * Other test classes reuse them. Each test owns its AppHost and disposes it at the end. Tests that
 * read totals back open a separate context so that they see stored values rather than tracked
 * instances.
 */
using Misazo.MeldeVan.Application.Addition.Command;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Measurement.Command;
using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Application.OutgoingInvoice.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using BudgetPost = Misazo.MeldeVan.Domain.Entities.Budget;
using Project = Misazo.MeldeVan.Domain.Entities.Project;

public class OutgoingInvoiceTests
{
    /// <summary>
    /// Inserts two posts straight through the context, bypassing the budget commands: 10 x 5 = 50
    /// and 2 x 100 = 200, so the project's budget totals 250.
    /// </summary>
    private static async Task<(AppHost App, Guid ProjectId)> ProjectWithPostsAsync(bool sqlite = false)
    {
        var app = new AppHost(sqlite: sqlite);
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "P";
        await app.Mediator.Send(new SaveProject(project));
        await using var db = app.Db();
        db.Track(new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = project.Id, PostNr = "01", Quantity = 10m, UnitPrice = 5m, PostPrice = 50m, UnitName = "m" });
        db.Track(new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = project.Id, PostNr = "02", Quantity = 2m, UnitPrice = 100m, PostPrice = 200m, UnitName = "stk" });
        await db.SaveChangesAsync();
        return (app, project.Id);
    }

    /// <summary>
    /// A project made in the program (VAT 25 %, retention 10 % capped at 5 %) with three posts added and priced as the
    /// budget screen does: 100 m x 50, 10 pcs x 300, 20 m2 x 25 (8,500).
    /// </summary>
    internal static async Task<(AppHost App, Project Project, BudgetPost[] Posts)> PricedProjectAsync()
    {
        // The project is saved with its user link before any post is added, because AddNewPost
        // takes the saved project.
        var app = new AppHost(sqlite: true, register: AppHost.AddTextConverter);
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        (project.Name, project.DefaultVatRate, project.DepositPercent, project.MaxDepositPercent) = ("P", 25m, 10m, 5m);
        await app.Mediator.Send(new Save(project, true));
        var posts = new List<BudgetPost>();
        // The contract is 100 x 50 + 10 x 300 + 20 x 25 = 5,000 + 3,000 + 500 = 8,500.
        foreach (var (unit, quantity, price) in new[] { ("m", 100m, 50m), ("stk", 10m, 300m), ("m2", 20m, 25m) })
        {
            posts.Add(await AddPricedPostAsync(app, project, null, unit, quantity, price));
        }

        return (app, project, posts.ToArray());
    }

    internal static async Task<BudgetPost> AddPricedPostAsync(AppHost app, Project project, Guid? additionId, string unit, decimal quantity, decimal price)
    {
        // Posts go under the all-posts root chapter, with path "/". A non-null additionId places
        // the post in that addition.
        var allPosts = new PostnrChapter { Id = PostnrChapter.AllPostsId, ProjectId = project.Id, Path = "/" };
        var post = (await app.Mediator.Send(new AddNewPost(null, allPosts, ChapterPostType.Normal, project, additionId))).Budget;
        (post.UnitName, post.Quantity, post.UnitPrice, post.PostPrice) = (unit, quantity, price, quantity * price);
        await app.Mediator.Send(new SaveBudget(post));
        return post;
    }

    /// <summary>
    /// A released measurement of the post, as the measurement screen adds one and the user fills in its quantity and status.
    /// </summary>
    internal static async Task<MeasurementItem> MeasureAsync(AppHost app, BudgetPost post, decimal quantity)
    {
        var item = new MeasurementItem { Date = DateTime.Now };
        // The item is saved once empty, as the screen adds it, and then saved again with its
        // quantity and Released status.
        await app.Mediator.Send(new SaveMeasurementItem(item, post.Id));
        (item.Quantity, item.MeasurementStatus) = (quantity, MeasurementStatus.Released);
        await app.Mediator.Send(new SaveMeasurementItem(item, post.Id));
        return item;
    }

    /// <summary>
    /// The invoices as the outgoing-invoice screen lists them, each with its lines loaded.
    /// </summary>
    internal static async Task<List<Domain.Entities.OutgoingInvoice>> ListInvoicesAsync(AppHost app, Guid projectId)
    {
        var invoices = await app.Mediator.Send(new GetOutgoingInvoicesWithAdditions(projectId));
        // The list query returns invoice headers, and each invoice's lines are loaded separately
        // before the lines are read.
        foreach (var invoice in invoices) await app.Mediator.Send(new LoadInvoiceItems(invoice));
        return invoices;
    }

    [Fact]
    public async Task InvoicingMeasurementsAgainOnTheOpenInvoiceKeepsItsFigures()
    {
        var (app, project, posts) = await PricedProjectAsync();
        // A tuple cannot be deconstructed in a using declaration, so the host is held in a discard
        // to be disposed when the test ends.
        using var _ = app;
        var measured = new[] { 40m, 10m, 8m };
        foreach (var (post, quantity) in posts.Zip(measured)) await MeasureAsync(app, post, quantity);
        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Invoice, []));
        var invoice = Assert.Single(await ListInvoicesAsync(app, project.Id));

        // Running the same invoicing twice checks that a repeat neither adds to the lines nor
        // changes the invoice.
        for (var run = 0; run < 2; run++)
        {
            await app.Mediator.Send(new InvoiceMeasurementsQuantities(invoice.OutgoingInvoiceItem, invoice, project.Id));
        }

        invoice = Assert.Single(await ListInvoicesAsync(app, project.Id));
        // 40 x 50 + 10 x 300 + 8 x 25 = 2,000 + 3,000 + 200 = 5,200, the same as after a single
        // run.
        Assert.Equal(5200m, invoice.PeriodAmount);
        Assert.Equal(measured, posts.Select(p => invoice.OutgoingInvoiceItem.Single(c => c.BudgetId == p.Id).PeriodQuantity));
        await using var check = app.Db();
        // Every measurement, including those already invoiced on the first run, ends up linked to
        // this one invoice.
        Assert.All(await check.MeasurementItem.ToListAsync(), c => Assert.Equal(invoice.Id, c.OutgoingInvoiceId));
    }

    /// <summary>
    /// Lines filled to 5,200 in the invoice grid: the retention is 10 % of it (520), and the amount deducted is capped at
    /// 5 % of the contract (425).
    /// </summary>
    [Fact]
    public async Task InvoiceDeductsItsRetentionUpToTheCap()
    {
        var (app, project, posts) = await PricedProjectAsync();
        using var _ = app;
        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Invoice, []));
        var invoice = Assert.Single(await ListInvoicesAsync(app, project.Id));

        // Quantities are typed straight into the invoice lines with no measurements, and each line
        // is saved on its own as the grid saves it.
        foreach (var (post, quantity) in posts.Zip(new[] { 40m, 10m, 8m }))
        {
            var item = invoice.OutgoingInvoiceItem.Single(c => c.BudgetId == post.Id);
            item.PeriodQuantity = quantity;
            await app.Mediator.Send(new SaveOutgoingInvoiceItem(invoice, item));
        }

        await using var check = app.Db();
        var stored = await check.OutgoingInvoice.SingleAsync(c => c.Id == invoice.Id);
        // 10 % of 5,200 is 520, while the deducted amount stops at 5 % of the 8,500 contract,
        // which is 425.
        Assert.Equal((520m, 425m), (stored.Deposit, stored.DepositAmount));
    }

    /// <summary>
    /// A regular invoice and one made from the additions menu for an addition with one post (300), listed as the screen
    /// lists them; a header edit of each saves and the list reloads.
    /// </summary>
    [Fact]
    public async Task InvoiceFromTheAdditionsMenuIsListedAsAnAdditionInvoiceAndHeadersSave()
    {
        var (app, project, _) = await PricedProjectAsync();
        using var __ = app;
        var addition = (await app.Mediator.Send(new CreateAddition(project, AdditionSpec.Regular, "Extra", "1", AdditionType.Deviation))).Addition;
        await AddPricedPostAsync(app, project, addition.Id, "stk", 1m, 300m);
        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Invoice, []));
        // The second invoice is of type Mosrad and carries the addition's id. Its single post
        // gives it an addition total of 1 x 300.
        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Mosrad, [addition.Id]));

        foreach (var invoice in await ListInvoicesAsync(app, project.Id))
        {
            invoice.GeneralNotes = "Merknad";
            Assert.Equal(InvoiceStoreResult.Success, (await app.Mediator.Send(new SaveOutgoingInvoice(invoice))).StoreResult);
        }

        // Keying by IsAddition assumes exactly one regular invoice and one addition invoice; a
        // duplicate key would throw.
        var listed = (await ListInvoicesAsync(app, project.Id)).ToDictionary(c => c.IsAddition);
        Assert.Equal([new(addition.Id, addition.Fullname, 300m)], listed[true].AdditionArray);
        Assert.Equal([addition.Id], listed[true].AdditionIds);
        Assert.Equal([addition.Fullname], listed[true].Additions);
        Assert.Equal((0, "Merknad"), (listed[false].AdditionIds.Length, listed[false].GeneralNotes));
    }

    [Fact]
    public async Task InvoiceIsCreatedFromTheBudgetQuantities()
    {
        var (app, projectId) = await ProjectWithPostsAsync();
        using var _ = app;

        var result = await app.Mediator.Send(new CreateInvoice(projectId, OutgoingInvoiceType.Invoice, []));

        Assert.Equal(1, result.Invoice.SequenceNr);
        // Sequence numbering starts at 1, and the budget price 250 is the sum of the two posts, 50
        // + 200.
        Assert.Equal(250m, result.Invoice.BudgetPostPrice);
        await using var check = app.Db();
        var items = await check.OutgoingInvoiceItem.Where(c => c.OutgoingInvoiceId == result.Invoice.Id).OrderBy(c => c.PostNr).ToListAsync();
        // Each line copies its post's quantity and price as the original figures.
        Assert.Equal([("01", 10m, 50m), ("02", 2m, 200m)], items.Select(c => (c.PostNr, c.OriginalQuantity, c.OriginalPostPrice)));
    }

    /// <summary>
    /// A plan over three months from the end of January has three entries, January to March.
    /// </summary>
    [Fact]
    public async Task InvoicingPlanFromTheEndOfAMonthHasOneEntryPerMonth()
    {
        var (app, project, _) = await PricedProjectAsync();
        using var _ = app;

        // The plan starts on 31 January and spans three months.
        var plans = await app.Mediator.Send(new GenerateInvoicingPlan([], project.Id, new DateTime(2026, 1, 31), 3));

        // Periods are given as year times 100 plus month, and each month is expected exactly once
        // even though February has no 31st.
        Assert.Equal([202601, 202602, 202603], plans.Select(p => p.Period));
    }

    [Fact]
    public async Task NextInvoiceClosesThePreviousOne()
    {
        var (app, projectId) = await ProjectWithPostsAsync();
        using var _ = app;
        var first = await app.Mediator.Send(new CreateInvoice(projectId, OutgoingInvoiceType.Invoice, []));

        var second = await app.Mediator.Send(new CreateInvoice(projectId, OutgoingInvoiceType.Invoice, []));

        Assert.Equal(2, second.Invoice.SequenceNr);
        await using var check = app.Db();
        // Creating invoice 2 is expected to mark invoice 1 as closed.
        Assert.True((await check.OutgoingInvoice.SingleAsync(c => c.Id == first.Invoice.Id)).IsClosed);
    }

    [Fact]
    public async Task NoInvoiceWhenThePreviousTotalDriftsFromItsItems()
    {
        var (app, projectId) = await ProjectWithPostsAsync();
        using var _ = app;
        var first = await app.Mediator.Send(new CreateInvoice(projectId, OutgoingInvoiceType.Invoice, []));
        await using (var db = app.Db())
        {
            var stored = await db.OutgoingInvoice.SingleAsync(c => c.Id == first.Invoice.Id);
            // Adding 10 to the stored total makes it differ from the sum of its lines, which stays
            // 250.
            stored.PeriodAmount += 10m;
            db.Track(stored);
            await db.SaveChangesAsync();
        }

        var result = await app.Mediator.Send(new CreateInvoice(projectId, OutgoingInvoiceType.Invoice, []));

        // With the previous total out of step, no new invoice is created and the result carries a
        // null invoice.
        Assert.Null(result.Invoice);
    }

    [Fact]
    public async Task DeletingAnInvoiceLeavesTheMeasurementsItInvoicedNotInvoiced()
    {
        var (app, projectId) = await ProjectWithPostsAsync(sqlite: true);
        using var _ = app;
        var invoice = (await app.Mediator.Send(new CreateInvoice(projectId, OutgoingInvoiceType.Invoice, []))).Invoice;
        var measurement = Guid.CreateVersion7();
        await using (var db = app.Db())
        {
            await db.Database.ExecuteSqlRawAsync("PRAGMA foreign_keys = ON");
            var post = await db.Budget.FirstAsync(c => c.ProjectId == projectId);
            db.Track(new Domain.Entities.MeasurementItem { Id = measurement, BudgetId = post.Id, Quantity = 1m, MeasurementStatus = MeasurementStatus.Released, OutgoingInvoiceId = invoice.Id });
            await db.SaveChangesAsync();
        }

        var result = await app.Mediator.Send(new TryDeleteOutgoingInvoice(invoice));

        Assert.Equal(InvoiceDeleteResult.Success, result.DeleteResult);
        await using var check = app.Db();
        Assert.False(await check.OutgoingInvoice.AnyAsync(c => c.Id == invoice.Id));
        // The invoice row is gone, and the measurement it had invoiced remains with its invoice
        // link cleared.
        Assert.Null((await check.MeasurementItem.SingleAsync(c => c.Id == measurement)).OutgoingInvoiceId);
    }
}
