/*
 * Sends the resource bank's save and tree requests through the mediator against a SQLite AppHost
 * and checks the stored unit cost of a calculated composite. MakeKitAsync builds two priced parts
 * and a calculated kit, so the kit should cost 50 x 4 + 10 x 2 = 220. Each test then changes
 * either a relation's quantity or a part's unit cost. It reads the figures back through a separate
 * context from app.Db(), so the assertions see saved rows and not the tracked objects.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using Resource = Misazo.MeldeVan.Domain.Entities.Resource;
using ResourceBank = Misazo.MeldeVan.Domain.Entities.ResourceBank;
using PostnrChapter = Misazo.MeldeVan.Domain.Entities.PostnrChapter;

/// <summary>
/// The resource bank's requests as its presenter sends them (SaveResource, SaveResourceRelation, GetResourceTree):
/// Brick 4/pcs and Mortar 2/kg made in the bank, and a calculated "Wall kit" of 50 Brick and 10 Mortar (220).
/// </summary>
public class ResourceBankTests
{
    /// <summary>
    /// A resource typed into the main grid: the presenter adds a new one to the tree's list before it saves it.
    /// </summary>
    private static async Task<Resource> SaveAsync(AppHost app, ResourceTree tree, Resource resource, Guid? projectId = null)
    {
        // Only a resource with no Id yet is added to the tree's list, so saving an existing
        // resource again does not list it twice.
        if (resource.Id == Guid.Empty)
            tree.List.Add(resource);
        // With a project Id the save is tagged with ResourceBank.ProjectId, otherwise with no
        // bank; the same instance that was sent is returned.
        await app.Mediator.Send(new SaveResource(resource, tree, projectId, projectId.HasValue ? ResourceBank.ProjectId : null));
        return resource;
    }

    /// <summary>
    /// The kit made in the relation editor: calculated ticked, each part selected, then its quantity typed.
    /// </summary>
    private static async Task<Resource> MakeKitAsync(AppHost app)
    {
        var tree = await app.Mediator.Send(new GetResourceTree(null));
        var brick = await SaveAsync(app, tree, new Resource { IsActive = true, Name = "Brick", UnitName = "pcs", UnitCost = 4m });
        var mortar = await SaveAsync(app, tree, new Resource { IsActive = true, Name = "Mortar", UnitName = "kg", UnitCost = 2m });
        var kit = await SaveAsync(app, tree, new Resource { IsActive = true, Name = "Wall kit", UnitName = "m2" });
        kit.IsCalculated = true;
        // The kit is marked calculated and saved as a relation owner with no part before any part
        // is attached.
        await app.Mediator.Send(new SaveResourceRelation(kit, null, null, tree));
        foreach (var (part, quantity) in new[] { (brick, 50m), (mortar, 10m) })
        {
            part.Selected = true;
            // The first send gives no relation and is expected to add the part as a child, which
            // is then found by the part's Id. The typed quantity is sent again with that relation.
            await app.Mediator.Send(new SaveResourceRelation(kit, part, null, tree));
            var relation = kit.Children.Single(c => c.RelatedResourceId == part.Id);
            relation.Quantity = quantity;
            await app.Mediator.Send(new SaveResourceRelation(kit, part, relation, tree));
        }
        return kit;
    }

    [Fact]
    public async Task CompositeLoadedInTheTreeCostsItsPartsOnce_AlsoAfterAPartsQuantityChanges()
    {
        using var app = new AppHost(sqlite: true);
        var kitId = (await MakeKitAsync(app)).Id;

        // The tree is read again so the kit's children and cost come from stored rows: 2 parts and
        // 220.
        var tree = await app.Mediator.Send(new GetResourceTree(null));
        var kit = tree.List.Single(c => c.Id == kitId);
        Assert.Equal((2, 220m), (kit.Children.Count, kit.UnitCost));
        var brick = kit.Children.Single(c => c.RelatedResource.Name == "Brick");
        // Raising Brick to 60 should give 60 x 4 + 10 x 2 = 260 in a fresh context; a part counted
        // twice would show a larger figure.
        brick.Quantity = 60m;
        await app.Mediator.Send(new SaveResourceRelation(kit, brick.RelatedResource, brick, tree));

        await using var check = app.Db();
        Assert.Equal(260m, (await check.Resource.SingleAsync(c => c.Id == kitId)).UnitCost);
    }

    [Fact]
    public async Task PartsCostChangedInTheMainGridRepricesTheCompositeAndThePostPricedFromIt()
    {
        // The shell's registrations of the text converter a new post's description is written with.
        using var app = new AppHost(sqlite: true, register: AppHost.AddTextConverter);
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        await app.Mediator.Send(new SaveProject(project));
        var kitId = (await MakeKitAsync(app)).Id;
        var post = (await app.Mediator.Send(new AddNewPost(null, new PostnrChapter { Id = PostnrChapter.AllPostsId }, ChapterPostType.NormalPost, project, null))).Budget;
        // The post, added under the all-posts chapter, is priced from the kit through
        // CreateCalculations using the project's tree.
        await app.Mediator.Send(new CreateCalculations(await app.Mediator.Send(new GetResourceTree(project.Id)), [kitId], null, false, post, project, null));

        var tree = await app.Mediator.Send(new GetResourceTree(project.Id));
        // Brick is looked up by the project's Id, as the project holds its own Brick and Wall kit
        // rows once the kit priced the post. Cost 5 gives 50 x 5 + 10 x 2 = 270 for both the kit
        // and the post's calculation.
        var brick = tree.List.Single(c => c.ProjectId == project.Id && c.Name == "Brick");
        brick.UnitCost = 5m;
        Assert.True(await app.Mediator.Send(new SaveResource(brick, tree, project.Id, ResourceBank.ProjectId)));

        await using var check = app.Db();
        var kit = await check.Resource.SingleAsync(c => c.ProjectId == project.Id && c.Name == "Wall kit");
        Assert.Equal(270m, kit.UnitCost);
        Assert.Equal(270m, (await check.Calculation.SingleAsync(c => c.BudgetId == post.Id && c.ResourceId == kit.Id)).ResourceSelfCost);
    }
}
