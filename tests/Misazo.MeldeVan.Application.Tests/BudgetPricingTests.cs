using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Measurement.Command;
using Misazo.MeldeVan.Application.Measurement.Query;
using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Services;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using BudgetPost = Misazo.MeldeVan.Domain.Entities.Budget;
using Project = Misazo.MeldeVan.Domain.Entities.Project;
using Resource = Misazo.MeldeVan.Domain.Entities.Resource;

/// <summary>
/// A post priced as a new user prices it in the budget screen and its calculations panel (012 Budgeting): a worker at
/// 500/h (markup 10 %) and goods at 300/pcs (markup 20 %) from the resource bank, picked into a post made with AddNewPost
/// while the panel's first group, "show all calculations", is focused, and given the formulas 2.5 and 0.5.
/// </summary>
public class BudgetPricingTests
{
    internal static async Task<(AppHost App, Project Project, BudgetPost Post)> PricedPostAsync(decimal quantity, Resource[]? bank = null, string[]? formulas = null)
    {
        var app = new AppHost(sqlite: true, register: AppHost.AddTextConverter);
        await using (var db = app.Db())
        {
            // The direct-cost resource the database is made with (M20120912090400), which the budget grid loads.
            db.Add(new Resource { Id = Resource.DirectCostId, Name = "Direct cost", UnitName = "kr", UnitCost = 1m, IsActive = true });
            await db.SaveChangesAsync();
        }

        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        await app.Mediator.Send(new SaveProject(project));
        var allPosts = new PostnrChapter { Id = PostnrChapter.AllPostsId, ProjectId = project.Id, Path = "/", IsPredefined = true };
        var post = (await app.Mediator.Send(new AddNewPost(null, allPosts, ChapterPostType.Normal, project, null))).Budget;
        (post.UnitName, post.Quantity) = ("m2", quantity);
        await app.Mediator.Send(new SaveBudget(post));
        bank ??= [new() { IsActive = true, Name = "Worker", UnitName = "h", UnitCost = 500m, MarkupPercent = 10m },
            new() { IsActive = true, Name = "Goods", UnitName = "pcs", UnitCost = 300m, MarkupPercent = 20m }];
        foreach (var resource in bank)
        {
            await app.Mediator.Send(new SaveResource(resource, await app.Mediator.Send(new GetResourceTree(null)), null, null));
        }

        // The group CalculationsPresenter puts at the top of the group tree, which the panel focuses.
        var allCalculations = new CalculationGroup { Name = "Show all calculations", Id = CalculationGroup.AllCalculationsId, IsPredefined = true };
        await app.Mediator.Send(new CreateCalculations(await app.Mediator.Send(new GetResourceTree(project.Id)), [.. bank.Select(c => c.Id)], null, false, post, project, allCalculations));
        foreach (var (line, formula) in post.Calculation.OrderBy(c => c.ResourceSelfCost).Zip(formulas ?? ["0.5", "2.5"]))
        {
            (line.UpdateMarkupPercent, line.Formula) = (true, formula);
            await app.Mediator.Send(new SaveCalculation(line, post, project));
        }

        return (app, project, post);
    }

    private static async Task<BudgetPost> StoredAsync(AppHost app, Guid id)
    {
        await using var check = app.Db();
        return await check.Budget.SingleAsync(c => c.Id == id);
    }

    [Fact]
    public async Task LinesAddedUnderThePanelsBuiltInGroupAreStoredWithoutAGroup()
    {
        var (app, _, post) = await PricedPostAsync(4m);
        using var _ = app;

        await using var check = app.Db();
        Assert.All(await check.Calculation.Where(c => c.BudgetId == post.Id).ToListAsync(), c => Assert.Null(c.CalculationGroupId));
    }

    /// <summary>
    /// A new post has quantity 0: priced first, it keeps its lines' markups, and the quantity typed in the grid
    /// (BudgetPresenter.SaveBudgetAsync) prices it 10 h × 500 × 1.1 + 2 pcs × 300 × 1.2 = 6,220.
    /// </summary>
    [Fact]
    public async Task PostPricedBeforeItsQuantityIsPricedWhenTheQuantityIsTyped()
    {
        var (app, project, post) = await PricedPostAsync(0m);
        using var _ = app;

        post.Quantity = 4m;
        new BudgetCalculator(project).BudgetModified(post, await app.Mediator.Send(new GetDirectCostResource()));
        await app.Mediator.Send(new SaveBudget(post));

        var stored = await StoredAsync(app, post.Id);
        Assert.Equal((5600m, 6220m, 1555m), (stored.PostCost, stored.PostPrice, stored.UnitPrice));
    }

    [Fact]
    public async Task PostOfQuantityZeroWithoutRoundingIsPricedZeroAndKeepsItsUnitPrice()
    {
        var (app, _, post) = await PricedPostAsync(0m);
        using var _ = app;

        var stored = await StoredAsync(app, post.Id);
        Assert.Equal((RoundingAppliedTo.None, 0m, 0m, 1555m), (stored.RoundingAppliedTo, stored.PostCost, stored.PostPrice, stored.UnitPrice));
    }

    /// <summary>
    /// 3 of 4 m2 measured and the measurement completed (prognosis 3): at the unit price 1,555 the grid shows produced
    /// 4,665 (75 % of 6,220), prognosed 4,665 and a change of −1,555.
    /// </summary>
    [Fact]
    public async Task BudgetGridShowsTheProducedAndPrognosedFiguresOfAMeasuredPost()
    {
        var (app, project, post) = await PricedPostAsync(4m);
        using var _ = app;
        await OutgoingInvoiceTests.MeasureAsync(app, post, 3m);
        await app.Mediator.Send(new CompleteMeasurement(Assert.Single(await app.Mediator.Send(new GetMeasurementBudgets(project.Id)), c => c.Id == post.Id), true, null));

        var row = Assert.Single(await app.Mediator.Send(new GetBudgets(project.Id, null)), c => c.Id == post.Id);
        Assert.Equal((4665m, 75m, 4665m, -1555m), (row.ProducedPrice, row.ProducedPricePercent, row.PrognosedPrice, row.PrognosedChange));
    }

    /// <summary>
    /// The post invoiced in full in the invoice grid, then "round to 1,000 on the post price" chosen for all active posts: the
    /// invoiced post keeps its rounding and its price of 6,220, as the cover and price tools leave invoiced posts.
    /// </summary>
    [Fact]
    public async Task RoundingLeavesAnInvoicedPost()
    {
        var (app, project, post) = await PricedPostAsync(4m);
        using var _ = app;
        await app.Mediator.Send(new CreateInvoice(project.Id, OutgoingInvoiceType.Invoice, []));
        var invoice = Assert.Single(await OutgoingInvoiceTests.ListInvoicesAsync(app, project.Id));
        var item = Assert.Single(invoice.OutgoingInvoiceItem);
        item.PeriodQuantity = 4m;
        await app.Mediator.Send(new SaveOutgoingInvoiceItem(invoice, item));
        Assert.True((await StoredAsync(app, post.Id)).IsInvoiced);

        await app.Mediator.Send(new ChangeRounding([post.Id], 1000m, RoundingAppliedTo.PostPrice, project));

        var stored = await StoredAsync(app, post.Id);
        Assert.Equal((RoundingAppliedTo.None, 6220m), (stored.RoundingAppliedTo, stored.PostPrice));
    }
}
