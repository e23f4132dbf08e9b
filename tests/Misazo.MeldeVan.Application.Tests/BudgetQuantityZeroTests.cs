using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Domain.Services;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using BudgetPost = Misazo.MeldeVan.Domain.Entities.Budget;
using Project = Misazo.MeldeVan.Domain.Entities.Project;
using Resource = Misazo.MeldeVan.Domain.Entities.Resource;

/// <summary>
/// A post made with AddNewPost (quantity 0) and priced in the calculations panel from the resource bank: a mason at
/// 400/h (markup 25 %) with formula 0.5 and tiles at 100/m2 (markup 10 %) with formula 1, so 300 a unit at markup
/// 20 %; then edited in the budget grid as BudgetPresenter.SaveBudgetAsync saves it (BudgetModified, SaveBudget).
/// </summary>
public class BudgetQuantityZeroTests
{
    private static Task<(AppHost App, Project Project, BudgetPost Post)> TiledPostAsync() => BudgetPricingTests.PricedPostAsync(0m,
        [new() { IsActive = true, Name = "Mason", UnitName = "h", UnitCost = 400m, MarkupPercent = 25m },
            new() { IsActive = true, Name = "Tiles", UnitName = "m2", UnitCost = 100m, MarkupPercent = 10m }], ["1", "0.5"]);

    private static async Task<BudgetPost> TypedAsync(AppHost app, Project project, BudgetPost post, Action<BudgetPost> type)
    {
        type(post);
        new BudgetCalculator(project).BudgetModified(post, await app.Mediator.Send(new GetDirectCostResource()));
        await app.Mediator.Send(new SaveBudget(post));
        await using var check = app.Db();
        return await check.Budget.SingleAsync(c => c.Id == post.Id);
    }

    /// <summary>
    /// At quantity 0 the post shows its lines' markup and cover (20 %), focused (lines loaded) or not; markup 30 typed
    /// there reads 30 and prices quantity 5 at 1,500 × 1.3 = 1,950, as typing the quantity first does.
    /// </summary>
    [Fact]
    public async Task MarkupTypedAtQuantityZeroPricesThePostWhenTheQuantityIsGiven()
    {
        var (app, project, post) = await TiledPostAsync();
        using var _ = app;
        var row = Assert.Single(await app.Mediator.Send(new GetBudgets(project.Id, null)), c => c.Id == post.Id);
        Assert.Equal((20m, 20m, 20m), (post.MarkupPercent, post.TotalCoverPercent, row.TotalCoverPercent));

        var typed = await TypedAsync(app, project, post, c => c.MarkupPercent = 30m);
        Assert.Equal((30m, 30m), (typed.MarkupPercent, post.TotalCoverPercent));

        var priced = await TypedAsync(app, project, post, c => c.Quantity = 5m);
        Assert.Equal((1500m, 1950m, 30m), (priced.PostCost, priced.PostPrice, priced.MarkupPercent));
    }

    [Fact]
    public async Task UnitPriceTypedAtQuantityZeroPricesThePostWhenTheQuantityIsGiven()
    {
        var (app, project, post) = await TiledPostAsync();
        using var _ = app;

        await TypedAsync(app, project, post, c => c.UnitPrice = 400m);
        var priced = await TypedAsync(app, project, post, c => c.Quantity = 5m);
        Assert.Equal((2000m, 400m), (Math.Round(priced.PostPrice, 2), Math.Round(priced.UnitPrice, 2)));
    }

    /// <summary>
    /// The grid's DB % column: margin over price, 3,000 of 18,000 at quantity 50.
    /// </summary>
    [Fact]
    public async Task BudgetGridShowsThePostsMarginOverItsPrice()
    {
        var (app, project, post) = await TiledPostAsync();
        using var _ = app;
        await TypedAsync(app, project, post, c => c.Quantity = 50m);

        var row = Assert.Single(await app.Mediator.Send(new GetBudgets(project.Id, null)), c => c.Id == post.Id);
        Assert.Equal(16.67m, Math.Round(row.ContributionMarginPercent, 2));
    }

    /// <summary>
    /// A mason at 500/h, 3 h a unit, and tiles at 200/m2, 1.1 m2 a unit, with markup 30 typed at quantity 0: the
    /// calculations panel's mason line reads DB 1,950 - 1,500 = 450, and the post's DB % 516 / 2,236 = 23.08 as the line's.
    /// </summary>
    [Fact]
    public async Task AtQuantityZeroTheLinesAndThePostsMarginAreTakenOnTheirUnitPrices()
    {
        var (app, project, post) = await BudgetPricingTests.PricedPostAsync(0m,
            [new() { IsActive = true, Name = "Mason", UnitName = "h", UnitCost = 500m },
                new() { IsActive = true, Name = "Tiles", UnitName = "m2", UnitCost = 200m }], ["1.1", "3"]);
        using var _ = app;
        await TypedAsync(app, project, post, c => c.MarkupPercent = 30m);

        var row = Assert.Single(await app.Mediator.Send(new GetBudgets(project.Id, null)), c => c.Id == post.Id);
        await app.Mediator.Send(new LoadCalculations(row));
        var mason = Assert.Single(row.Calculation, c => c.ResourceSelfCost == 500m);
        Assert.Equal((450m, 23.08m, 23.08m), (Math.Round(mason.ContributionMargin, 2), Math.Round(mason.ContributionMarginPercent, 2), Math.Round(row.ContributionMarginPercent, 2)));
    }
}
