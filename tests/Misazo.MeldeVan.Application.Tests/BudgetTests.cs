/*
 * Drives the budget commands and queries through an AppHost's mediator, then reads the stored rows
 * back with a fresh context to check them. Most tests start from PricedPostAsync, which builds a
 * project, a chapter and a post of 10 m2, then prices the post with a worker at 500/h and parquet
 * at 120/m2, both with 10 % markup. The sums the tests assert are traced from those inputs. Writes
 * and reads go through separate contexts, so each assertion sees what was saved rather than the
 * objects the commands changed in memory.
 */
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.Statistics.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Services;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using BudgetPost = Misazo.MeldeVan.Domain.Entities.Budget;
using Resource = Misazo.MeldeVan.Domain.Entities.Resource;
using Project = Misazo.MeldeVan.Domain.Entities.Project;
using PostnrChapter = Misazo.MeldeVan.Domain.Entities.PostnrChapter;

public class BudgetTests
{
    [Fact]
    public async Task BudgetPostIsSavedWithItsCalculationAndLoadedBack()
    {
        using var app = new AppHost();
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "P";
        await app.Mediator.Send(new SaveProject(project));
        // A bank resource with no ProjectId, written straight into the database rather than
        // through SaveResource.
        var bankResource = new Resource { Id = Guid.CreateVersion7(), Name = "Concrete", UnitName = "m3", UnitCost = 100m, IsActive = true };
        await using (var db = app.Db())
        {
            db.Track(bankResource);
            await db.SaveChangesAsync();
        }
        // The project's resource tree, which CreateCalculations takes together with the ids to
        // pick from it.
        var tree = await app.Mediator.Send(new GetResourceTree(project.Id));
        var post = new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = project.Id, PostNr = "01", Quantity = 5m, UnitName = "m3" };

        // Picks the bank resource into the post. The post was never saved before this, yet the
        // last assertion finds its row, so this command stores the post too.
        await app.Mediator.Send(new CreateCalculations(tree, [bankResource.Id], null, false, post, project, null));

        // A bare post carrying only its id and quantity, so the calculation line asserted below
        // can only have come from the database through LoadCalculations.
        var loaded = new BudgetPost { Id = post.Id, Quantity = 5m };
        await app.Mediator.Send(new LoadCalculations(loaded));
        var calculation = Assert.Single(loaded.Calculation);
        Assert.Equal("Concrete", calculation.ResourceName);
        Assert.Equal(100m, calculation.ResourceSelfCost);
        await using var check = app.Db();
        // The line's resource is a project copy, not the bank resource: its ParentId points at the
        // bank resource and its ProjectId at the project.
        var projectResource = await check.Resource.SingleAsync(c => c.Id == calculation.ResourceId);
        Assert.Equal((bankResource.Id, project.Id), (projectResource.ParentId, projectResource.ProjectId));
        Assert.True(await check.Budget.AnyAsync(c => c.Id == post.Id && c.ProjectId == project.Id));
    }

    /// <summary>
    /// The shell's registrations of the text converter a heading's description is written with.
    /// </summary>
    private static AppHost NewApp(bool sqlite = false) => new(sqlite: sqlite, register: AppHost.AddTextConverter);

    /// <summary>
    /// A post as a new user prices it: a project and chapter, a post of 10 m2 added and saved as the budget screen
    /// does, a worker at 500/h and goods at 120/m2 (markup 10 %) saved in a group of the resource bank, picked into the post and
    /// given the formulas 0.3 and 1 in the calculations panel.
    /// </summary>
    internal static async Task<(Project Project, BudgetPost Post)> PricedPostAsync(AppHost app)
    {
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        await app.Mediator.Send(new SaveProject(project));
        // The all-posts root node, built in memory with its fixed id and path "/", is the node the
        // new chapter is added under as a child.
        var allPosts = new PostnrChapter { Id = PostnrChapter.AllPostsId, ProjectId = project.Id, Path = "/" };
        // Adding a chapter also needs the current chapter tree; the result carries the new chapter
        // in NewChapter.
        var chapter = (await app.Mediator.Send(new AddNewChapter(project.Id, null, allPosts, NodeType.Child, "01", "Gulv", await app.Mediator.Send(new GetChapterTree(project.Id))))).NewChapter;
        var post = (await app.Mediator.Send(new AddNewPost(null, chapter, ChapterPostType.Normal, project, null))).Budget;
        (post.UnitName, post.Quantity) = ("m2", 10m);
        await app.Mediator.Send(new SaveBudget(post));
        var group = new Domain.Entities.ResourceGroup { Id = Guid.CreateVersion7(), Name = "Gulv", IsActive = true };
        await app.Mediator.Send(new SaveResourceGroup(group));
        // Both resources carry a 10 % markup, so every line's price is its cost times 1.1; for
        // example, 1500 gives 1650.
        Resource[] bank = [new() { IsActive = true, Name = "Worker", UnitName = "h", UnitCost = 500m, MarkupPercent = 10m, ResourceGroupId = group.Id },
            new() { IsActive = true, Name = "Parquet", UnitName = "m2", UnitCost = 120m, MarkupPercent = 10m, ResourceGroupId = group.Id }];
        foreach (var resource in bank)
        {
            // The resources have no project, so each is saved against the bank tree
            // (GetResourceTree with no project id).
            await app.Mediator.Send(new SaveResource(resource, await app.Mediator.Send(new GetResourceTree(null)), null, null));
        }

        // The project tree is fetched after the saves, and the picked ids are those the bank
        // resources carry after saving.
        await app.Mediator.Send(new CreateCalculations(await app.Mediator.Send(new GetResourceTree(project.Id)), [.. bank.Select(c => c.Id)], null, false, post, project, null));
        // Ordering by self cost puts parquet (120) before the worker (500), so Zip gives parquet
        // the formula 1 and the worker 0.3.
        foreach (var (line, formula) in post.Calculation.OrderBy(c => c.ResourceSelfCost).Zip(["1", "0.3"]))
        {
            // The panel flags a line whose formula was empty to take its markup back (CellValueChanging).
            (line.UpdateMarkupPercent, line.Formula) = (true, formula);
            // Each save reprices the line and its post, and the stored totals the tests read
            // depend on that.
            await app.Mediator.Send(new SaveCalculation(line, post, project));
        }

        // The returned post is the instance whose Calculation the commands filled, and later tests
        // edit it further.
        return (project, post);
    }

    [Fact]
    public async Task LinesPickedAndEditedInTheCalculationsPanelPriceThePost()
    {
        using var app = NewApp(sqlite: true);
        var (_, post) = await PricedPostAsync(app);

        await using var check = app.Db();
        var stored = await check.Budget.SingleAsync(c => c.Id == post.Id);
        // Worker 0.3 × 10 = 3 h × 500 = 1500, priced 1650. Parquet 1 × 10 = 10 m2 × 120 = 1200,
        // priced 1320. The post sums to 2700 and 2970, and 2970 / 10 m2 gives the unit price 297.
        Assert.Equal((2700m, 2970m, 297m), (stored.PostCost, stored.PostPrice, stored.UnitPrice));
        // Lines are sorted by quantity (3 before 10), so the expected order does not depend on how
        // the database returns rows.
        Assert.Equal([(3m, 1500m, 1650m), (10m, 1200m, 1320m)],
            (await check.Calculation.Where(c => c.BudgetId == post.Id).ToListAsync()).OrderBy(c => c.ResourceQuantity).Select(c => (c.ResourceQuantity, c.PostCost, c.PostPrice)));
    }

    /// <summary>
    /// The budget grid's save of an edited quantity (BudgetPresenter.SaveBudgetAsync), with the direct-cost
    /// resource the database is made with.
    /// </summary>
    [Fact]
    public async Task QuantityChangedInTheGridIsSavedWithThePostsRecalculatedLines()
    {
        using var app = NewApp(sqlite: true);
        var (project, post) = await PricedPostAsync(app);
        await using (var db = app.Db())
        {
            // The direct-cost row is stored under its fixed id so that GetDirectCostResource has a
            // row to return for BudgetModified.
            db.Track(new Resource { Id = Resource.DirectCostId, Name = "Direct cost", VatRate = 25m, UnitName = "kr", UnitCost = 1m, IsActive = true });
            await db.SaveChangesAsync();
        }

        post.Quantity = 20m;
        // BudgetModified recalculates the post's lines in memory from the new quantity, and
        // SaveBudget then writes the post and its lines, so these two calls must run in this
        // order.
        new BudgetCalculator(project).BudgetModified(post, await app.Mediator.Send(new GetDirectCostResource()));
        await app.Mediator.Send(new SaveBudget(post));

        await using var check = app.Db();
        var stored = await check.Budget.SingleAsync(c => c.Id == post.Id);
        // Doubling the quantity doubles every line: worker 6 h × 500 = 3000 and parquet 20 m2 ×
        // 120 = 2400, giving a cost of 5400 and a price of 5400 × 1.1 = 5940.
        Assert.Equal((5400m, 5940m), (stored.PostCost, stored.PostPrice));
        Assert.Equal([(6m, 3000m), (20m, 2400m)],
            (await check.Calculation.Where(c => c.BudgetId == post.Id).ToListAsync()).OrderBy(c => c.ResourceQuantity).Select(c => (c.ResourceQuantity, c.PostCost)));
    }

    [Fact]
    public async Task ResourceMarkupSentByTheResourceCoverDialogRepricesThePostThatUsesTheResource()
    {
        using var app = NewApp(sqlite: true);
        var (project, post) = await PricedPostAsync(app);

        // The dialog's OK sends the project's resources as loaded, those whose markup changed.
        var resources = await app.Mediator.Send(new GetResources(project.Id));
        // Only the worker's markup changes, from 10 to 20 %, so the IsModified filter below passes
        // just that one resource to the command.
        resources.Single(c => c.Name == "Worker").MarkupPercent = 20m;
        Assert.True(await app.Mediator.Send(new ApplyResourceMarkupPercent(project.Id, resources.FindAll(c => c.IsModified(e => e.MarkupPercent)))));

        await using var check = app.Db();
        var worker = await check.Calculation.SingleAsync(c => c.BudgetId == post.Id && c.ResourceSelfCost == 500m);
        // The worker line is repriced at 1500 × 1.2 = 1800, while parquet stays at 1320, so the
        // post price becomes 3120.
        Assert.Equal((3120m, 20m, 1800m), ((await check.Budget.SingleAsync(c => c.Id == post.Id)).PostPrice, worker.MarkupPercent, worker.PostPrice));
    }

    [Fact]
    public async Task SavedBudgetPostKeepsItsChangesAndForecast()
    {
        using var app = new AppHost();
        // No project row exists for this ProjectId; only the save of the post itself is checked.
        var post = new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = Guid.CreateVersion7(), PostNr = "02", Quantity = 120m, PrognosedQuantity = 30m };

        await app.Mediator.Send(new SaveBudget(post));

        await using var check = app.Db();
        var stored = await check.Budget.SingleAsync(c => c.Id == post.Id);
        // The save fills in derived fields: 30 prognosed of 120 gives 25 %, the creator is the
        // host's user, and PostId is the post's id as text.
        Assert.Equal((120m, 25m, app.User.Id, post.Id.ToString()), (stored.Quantity, stored.PrognosedPercent, stored.CreatedByUserId, stored.PostId));
    }
    [Fact]
    public async Task ExperienceSearchShortensTheWorkCodeAndKeepsOnlyPricedPostsOfPriorityProjects()
    {
        using var app = new AppHost();
        var current = new Project { Id = Guid.CreateVersion7(), Name = "Current", ProjectPriority = true };
        var other = new Project { Id = Guid.CreateVersion7(), Name = "Other", ProjectPriority = true };
        var minor = new Project { Id = Guid.CreateVersion7(), Name = "Minor", ProjectPriority = false };
        BudgetPost Post(Project project, string workCode, decimal unitCost) =>
            new() { Id = Guid.CreateVersion7(), ProjectId = project.Id, WorkCode = workCode, UnitCost = unitCost, PostNr = workCode };
        var own = Post(current, "12.345A", 10m);
        var sameCode = Post(other, "12.345", 7m);
        var shorterCode = Post(current, "12.34", 5m);
        // Three more posts must be dropped: one with zero unit cost in the other project, one in
        // the project without priority, and one with the different work code 13.1.
        BudgetPost[] posts = [own, sameCode, shorterCode, Post(other, "12.345", 0m), Post(minor, "12.345", 3m), Post(other, "13.1", 4m)];
        await using (var db = app.Db())
        {
            foreach (var project in new[] { current, other, minor }) db.Track(project);
            foreach (var post in posts) db.Track(post);
            await db.SaveChangesAsync();
        }

        // Searches from the post own, in the current project, over the all-posts chapter.
        var found = await app.Mediator.Send(new ExperienceSearch(null, [], own, [PostnrChapter.AllPostsId], current.Id));

        // Only the same-code post of the other priority project and the shorter-code post of the
        // current one come back, in this order; own itself does not.
        Assert.Equal([sameCode.Id, shorterCode.Id], found.Select(c => c.BudgetId));
    }

    [Fact]
    public async Task PostAddedAsTheBudgetScreenAddsItCanBePricedAndAHeadingCannot()
    {
        using var app = NewApp();
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        // The chapter exists only in memory, under the all-posts id.
        var chapter = new PostnrChapter { Id = PostnrChapter.AllPostsId, Name = "Roads" };

        var post = await app.Mediator.Send(new AddNewPost(null, chapter, ChapterPostType.NormalPost, project, null));
        // The same call with the header type; the stored CanBePriced differs between the two only
        // by this type.
        var heading = await app.Mediator.Send(new AddNewPost(null, chapter, ChapterPostType.Header, project, null));

        await using var check = app.Db();
        Assert.True(await check.Budget.AnyAsync(c => c.Id == post.Budget.Id && c.CanBePriced));
        Assert.True(await check.Budget.AnyAsync(c => c.Id == heading.Budget.Id && !c.CanBePriced));
    }

    /// <summary>
    /// A post added and given its quantity in the budget grid, then priced: its prognosed quantity followed the quantity,
    /// so its corrected price is its price.
    /// </summary>
    [Fact]
    public async Task PostGivenItsQuantityInTheGridHasACorrectedPrice()
    {
        using var app = NewApp(sqlite: true);
        await PricedPostAsync(app);

        // With every filter null, the statistics must return exactly one item, the priced post.
        var item = Assert.Single((await app.Mediator.Send(new GetProjectStatistics(null, null, null, null, ProjectFilterDateType.Created))).Items);
        // The prognosed quantity followed the quantity set in PricedPostAsync, so the corrected
        // price equals the price, 2970.
        Assert.Equal((2970m, 2970m), (item.PostPrice, item.CorrectedPostPrice));
    }
}
