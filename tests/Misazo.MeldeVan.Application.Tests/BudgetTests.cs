using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Text;
using Autofac;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using BudgetPost = Misazo.MeldeVan.Domain.Entities.Budget;
using Resource = Misazo.MeldeVan.Domain.Entities.Resource;
using Project = Misazo.MeldeVan.Domain.Entities.Project;
using PostnrChapter = Misazo.MeldeVan.Domain.Entities.PostnrChapter;
using Calculation = Misazo.MeldeVan.Domain.Entities.Calculation;

public class BudgetTests
{
    [Fact]
    public async Task BudgetPostIsSavedWithItsCalculationAndLoadedBack()
    {
        using var app = new AppHost();
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "P";
        await app.Mediator.Send(new SaveProject(project));
        var bankResource = new Resource { Id = Guid.CreateVersion7(), Name = "Concrete", UnitName = "m3", UnitCost = 100m, IsActive = true };
        await using (var db = app.Db())
        {
            db.Track(bankResource);
            await db.SaveChangesAsync();
        }
        var tree = await app.Mediator.Send(new GetResourceTree(project.Id));
        var post = new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = project.Id, PostNr = "01", Quantity = 5m, UnitName = "m3" };

        await app.Mediator.Send(new CreateCalculations(tree, [bankResource.Id], null, false, post, project, null));

        var loaded = new BudgetPost { Id = post.Id, Quantity = 5m };
        await app.Mediator.Send(new LoadCalculations(loaded));
        var calculation = Assert.Single(loaded.Calculation);
        Assert.Equal("Concrete", calculation.ResourceName);
        Assert.Equal(100m, calculation.ResourceSelfCost);
        await using var check = app.Db();
        var projectResource = await check.Resource.SingleAsync(c => c.Id == calculation.ResourceId);
        Assert.Equal((bankResource.Id, project.Id), (projectResource.ParentId, projectResource.ProjectId));
        Assert.True(await check.Budget.AnyAsync(c => c.Id == post.Id && c.ProjectId == project.Id));
    }

    [Fact]
    public async Task ResourceMarkupSentByTheResourceCoverDialogRepricesThePostThatUsesTheResource()
    {
        using var app = new AppHost(sqlite: true);
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        await app.Mediator.Send(new SaveProject(project));
        var post = new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = project.Id, PostNr = "01", Quantity = 1m, PostCost = 200m, PostPrice = 200m, UnitPrice = 200m, RoundingAppliedTo = RoundingAppliedTo.PostPrice };
        var resourceId = Guid.CreateVersion7();
        await using (var db = app.Db())
        {
            db.Track(new Resource { Id = resourceId, Name = "Builder", UnitName = "h", UnitCost = 100m, ProjectId = project.Id });
            db.Track(post);
            db.Track(new Calculation { Id = Guid.CreateVersion7(), BudgetId = post.Id, ResourceId = resourceId, ResourceQuantity = 2m, ResourceSelfCost = 100m, PostCost = 200m, PostPrice = 200m, PostPriceUnrounded = 200m });
            await db.SaveChangesAsync();
        }

        // The dialog's OK sends the project's resources as loaded, those whose markup changed.
        var resources = await app.Mediator.Send(new GetResources(project.Id));
        resources.Single(c => c.Id == resourceId).MarkupPercent = 20m;
        Assert.True(await app.Mediator.Send(new ApplyResourceMarkupPercent(project.Id, resources.FindAll(c => c.IsModified(e => e.MarkupPercent)))));

        await using var check = app.Db();
        var calculation = await check.Calculation.SingleAsync();
        Assert.Equal((240m, 20m, 240m), ((await check.Budget.SingleAsync(c => c.Id == post.Id)).PostPrice, calculation.MarkupPercent, calculation.PostPrice));
    }

    [Fact]
    public async Task SavedBudgetPostKeepsItsChangesAndForecast()
    {
        using var app = new AppHost();
        var post = new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = Guid.CreateVersion7(), PostNr = "02", Quantity = 120m, PrognosedQuantity = 30m };

        await app.Mediator.Send(new SaveBudget(post));

        await using var check = app.Db();
        var stored = await check.Budget.SingleAsync(c => c.Id == post.Id);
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
        BudgetPost[] posts = [own, sameCode, shorterCode, Post(other, "12.345", 0m), Post(minor, "12.345", 3m), Post(other, "13.1", 4m)];
        await using (var db = app.Db())
        {
            foreach (var project in new[] { current, other, minor }) db.Track(project);
            foreach (var post in posts) db.Track(post);
            await db.SaveChangesAsync();
        }

        var found = await app.Mediator.Send(new ExperienceSearch(null, [], own, [PostnrChapter.AllPostsId], current.Id));

        Assert.Equal([sameCode.Id, shorterCode.Id], found.Select(c => c.BudgetId));
    }

    [Fact]
    public async Task PostAddedAsTheBudgetScreenAddsItCanBePricedAndAHeadingCannot()
    {
        // The shell's registrations of the text converter a heading's description is written with.
        using var app = new AppHost(register: b =>
        {
            b.RegisterType<RichTextControllerFactory>().As<IRichTextControllerFactory>().SingleInstance();
            b.RegisterType<Misazo.MeldeVan.Xml.TextConverter>().As<ITextConverter>();
        });
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        var chapter = new PostnrChapter { Id = PostnrChapter.AllPostsId, Name = "Roads" };

        var post = await app.Mediator.Send(new AddNewPost(null, chapter, ChapterPostType.NormalPost, project, null));
        var heading = await app.Mediator.Send(new AddNewPost(null, chapter, ChapterPostType.Header, project, null));

        await using var check = app.Db();
        Assert.True(await check.Budget.AnyAsync(c => c.Id == post.Budget.Id && c.CanBePriced));
        Assert.True(await check.Budget.AnyAsync(c => c.Id == heading.Budget.Id && !c.CanBePriced));
    }
}
