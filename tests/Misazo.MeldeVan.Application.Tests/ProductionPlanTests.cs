using System.Reflection;
using System.Runtime.CompilerServices;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Measurement.Command;
using Misazo.MeldeVan.Application.ProductionPlan.Command;
using Misazo.MeldeVan.Application.ProductionPlan.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Reports.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.ProductionPlan.Views.ProductionPlan;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using Plan = Misazo.MeldeVan.Domain.Entities.ProductionPlan;

/// <summary>
/// The production plan's requests on a project made in the program: three priced posts and two tasks
/// (SQLite, as the post handlers run bulk updates).
/// </summary>
public class ProductionPlanTests
{
    private static AppHost NewApp() => new(sqlite: true, register: AppHost.AddTextConverter);

    private static async Task<(Guid ProjectId, Domain.Entities.Budget[] Posts, Plan[] Tasks)> NewPlanAsync(AppHost app)
    {
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        var tree = await app.Mediator.Send(new GetChapterTree(project.Id));
        var allPosts = new PostnrChapter { Id = PostnrChapter.AllPostsId, ProjectId = project.Id, Path = "/" };
        var chapter = (await app.Mediator.Send(new AddNewChapter(project.Id, null, allPosts, NodeType.Child, "01", "Grunnarbeid", tree))).NewChapter;
        var posts = new List<Domain.Entities.Budget>();
        foreach (var (quantity, prognosed, unitPrice, cost) in new[] { (10m, 10m, 20m, 150m), (4m, 4m, 50m, 160m), (2m, 3m, 500m, 800m) })
        {
            var post = (await app.Mediator.Send(new AddNewPost(null, chapter, ChapterPostType.Normal, project, null))).Budget;
            (post.UnitName, post.Quantity, post.PrognosedQuantity, post.UnitPrice, post.PostPrice, post.PostCost) = ("m2", quantity, prognosed, unitPrice, quantity * unitPrice, cost);
            await app.Mediator.Send(new SaveBudget(post));
            posts.Add(post);
        }

        var tasks = new[] { (2, 15, "Graving"), (16, 29, "Betong") }.Select(t => new Plan
        {
            Id = Guid.CreateVersion7(), ProjectId = project.Id, StartDate = new DateTime(2025, 3, t.Item1), DeadlineDate = new DateTime(2025, 3, t.Item2), TaskDescription = t.Item3
        }).ToArray();
        foreach (var task in tasks)
        {
            await app.Mediator.Send(new SaveProductionPlan(task));
        }

        return (project.Id, posts.ToArray(), tasks);
    }

    /// <summary>
    /// Graving takes the first post whole and half the second, Betong the other half and the third post
    /// (prognosed at 3 of 2); 6 of the first post's 10 are measured.
    /// </summary>
    [Fact]
    public async Task TasksLoadWithTheirPostsAndTheCostAndPriceOfTheirShares()
    {
        using var app = NewApp();
        var (projectId, posts, tasks) = await NewPlanAsync(app);
        await app.Mediator.Send(new SetBudgets(tasks[0].Id, [new(posts[0].Id, 100m), new(posts[1].Id, 50m)]));
        await app.Mediator.Send(new SetBudgets(tasks[1].Id, [new(posts[1].Id, 50m), new(posts[2].Id, 100m)]));
        await app.Mediator.Send(new SaveMeasurementItem(new MeasurementItem { Quantity = 6m }, posts[0].Id));

        var plans = await app.Mediator.Send(new GetProductionPlans(projectId));

        Assert.Equal(["Graving", "Betong"], plans.Select(p => p.TaskDescription));
        Assert.Equal([(posts[0].PostNr, 10m, "m2", 10m, 10m, 6m, 60m), (posts[1].PostNr, 4m, "m2", 2m, 2m, 0m, 0m)],
            plans[0].ProductionPlanItem.OrderBy(p => p.Budget.PostNr)
                .Select(p => (p.Budget.PostNr, p.Budget.Quantity, p.Budget.UnitName, p.OriginalTaskQuantity, p.TaskQuantity, p.CompletedTaskQuantity, p.CompletedPercent)));
        Assert.Equal((230m, 300m, 230m, 300m, 90m, 140m), (plans[0].PostCost, plans[0].PostPrice, plans[0].CorrectedPostCost, plans[0].CorrectedPostPrice, plans[0].CompletedCost, plans[0].RemainedCost));
        Assert.Equal(90m / 230m * 100, plans[0].CompletedPercent);
        Assert.Equal((880m, 1100m, 1280m, 1600m, 0m), (plans[1].PostCost, plans[1].PostPrice, plans[1].CorrectedPostCost, plans[1].CorrectedPostPrice, plans[1].CompletedPercent));
    }

    /// <summary>
    /// Moving Betong up as the view does: the two numbers swapped and both tasks saved.
    /// </summary>
    [Fact]
    public async Task TaskMovedUpKeepsTwoDistinctSequenceNumbersAfterAReload()
    {
        using var app = NewApp();
        var (projectId, _, _) = await NewPlanAsync(app);
        var plans = await app.Mediator.Send(new GetProductionPlans(projectId));
        var (cp, cp2) = (plans[1], plans[0]);

        (cp.SequenceNr, cp2.SequenceNr) = (cp2.SequenceNr, cp.SequenceNr);
        await app.Mediator.Send(new SaveProductionPlan(cp2));
        await app.Mediator.Send(new SaveProductionPlan(cp));

        Assert.Equal([("Betong", 1), ("Graving", 2)], (await app.Mediator.Send(new GetProductionPlans(projectId))).Select(p => (p.TaskDescription, p.SequenceNr)));
    }

    /// <summary>
    /// Posts added to Graving on the screen (SetBudgets, then ProductionPlanPresenter.ReloadPlanItemsAsync on the
    /// view's task), then the first deleted (SoftDelete, the item taken out and the same reload, as the view does):
    /// the task's figures follow its items. The presenter's constructor needs its WinForms view, so it is made
    /// without it and given the mediator and project it keeps.
    /// </summary>
    [Fact]
    public async Task TaskFiguresFollowItsItemsWhenPostsAreAddedAndDeletedOnTheScreen()
    {
        using var app = NewApp();
        var (projectId, posts, tasks) = await NewPlanAsync(app);
        await app.Mediator.Send(new SaveMeasurementItem(new MeasurementItem { Quantity = 6m }, posts[0].Id));
        var presenter = (ProductionPlanPresenter)RuntimeHelpers.GetUninitializedObject(typeof(ProductionPlanPresenter));
        typeof(ProductionPlanPresenter).GetField("_mediator", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(presenter, app.Mediator);
        typeof(ProductionPlanPresenter).GetField("_projectId", BindingFlags.NonPublic | BindingFlags.Instance)!.SetValue(presenter, projectId);
        var reload = typeof(ProductionPlanPresenter).GetMethod("ReloadPlanItemsAsync", BindingFlags.NonPublic | BindingFlags.Instance)!
            .CreateDelegate<Func<Plan, Task>>(presenter);
        var task = tasks[0];

        await app.Mediator.Send(new SetBudgets(task.Id, [new(posts[0].Id, 100m), new(posts[1].Id, 50m)]));
        await reload(task);
        Assert.Equal((230m, 300m, 230m, 300m, 90m, 140m), (task.PostCost, task.PostPrice, task.CorrectedPostCost, task.CorrectedPostPrice, task.CompletedCost, task.RemainedCost));
        Assert.Equal(90m / 230m * 100, task.CompletedPercent);

        var first = task.ProductionPlanItem.Single(p => p.BudgetId == posts[0].Id);
        Assert.Equal(1, await app.Mediator.Send(new SoftDelete(first)));
        task.ProductionPlanItem.Remove(first);
        await reload(task);
        Assert.Equal((80m, 100m, 80m, 100m, 0m, 0m), (task.PostCost, task.PostPrice, task.CorrectedPostCost, task.CorrectedPostPrice, task.CompletedCost, task.CompletedPercent));
    }

    /// <summary>
    /// The post-links print of Graving taking half of a post of 4, 2 of it measured: corrected 2, done 1, remaining 1.
    /// </summary>
    [Fact]
    public async Task PostLinksPrintGivesTheTasksShareOfThePost()
    {
        using var app = NewApp();
        var (projectId, posts, tasks) = await NewPlanAsync(app);
        await app.Mediator.Send(new SetBudgets(tasks[0].Id, [new(posts[1].Id, 50m)]));
        await app.Mediator.Send(new SaveMeasurementItem(new MeasurementItem { Quantity = 2m }, posts[1].Id));

        var report = await app.Mediator.Send(new GetProductionPlanReport(await app.Mediator.Send(new GetProductionPlans(projectId)), false));

        var item = Assert.Single(report.Items);
        Assert.Equal((2m, 1m, 1m), (item.CorrectedTaskQuantity, item.CompletedTaskQuantity, item.RemainedTaskQuantity));
    }

    /// <summary>
    /// The post selector of Betong, half of the second post planned in Graving and half in Betong: the post's
    /// existing share is 100, Graving's 50 of it.
    /// </summary>
    [Fact]
    public async Task PostSelectorShowsThePostsShareInAllTasks()
    {
        using var app = NewApp();
        var (projectId, posts, tasks) = await NewPlanAsync(app);
        await app.Mediator.Send(new SetBudgets(tasks[0].Id, [new(posts[1].Id, 50m)]));
        await app.Mediator.Send(new SetBudgets(tasks[1].Id, [new(posts[1].Id, 50m)]));

        var rows = await app.Mediator.Send(new ProductionPlan.Query.GetBudgets(projectId, tasks[1].Id));

        var row = Assert.Single(rows, p => p.Id == posts[1].Id);
        Assert.Equal((100m, 50m), (row.TotalTaskPercent, row.OtherTaskPercent));
    }
}
