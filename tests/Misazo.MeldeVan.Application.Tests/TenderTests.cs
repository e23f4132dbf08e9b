/*
 * Exercises the subcontracting requests behind the offers screen: adding tender lines, typing or
 * importing offers, accepting and cancelling a subcontractor's proposal, and exporting a price
 * request. The two simple tests seed rows directly. The rest build a project the way the program
 * does through TenderOfPostsAsync, which returns its host for the caller to dispose. They then
 * type offers with AcceptTypedOffersAsync or import them with ImportOfferFileAsync, and read the
 * resulting calculations back with TenderCalculationsAsync. The lines are ordered by requested
 * quantity, so every worked figure takes the 5 m2 line first and the 10 m3 line second.
 */
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Standard.Query;
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.Application.User.Command;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml.Models;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using BudgetPost = Misazo.MeldeVan.Domain.Entities.Budget;
using Resource = Misazo.MeldeVan.Domain.Entities.Resource;
using Tender = Misazo.MeldeVan.Domain.Entities.Tender;

/// <summary>
/// The subcontracting requests of the offers screen; the tender of posts on SQLite, as accepting and cancelling
/// run bulk updates.
/// </summary>
public class TenderTests
{
    /// <summary>
    /// Concrete is chosen twice but must give one line. The empty tender takes the Resource type
    /// from its new lines, while the tender that already has a post line keeps TenderType.Post and
    /// only gains steel as its second line.
    /// </summary>
    [Fact]
    public async Task ChosenResourcesBecomeOneLineEachAndMakeAnEmptyTenderAResourceTender()
    {
        using var app = new AppHost();
        var empty = new Tender { Id = Guid.CreateVersion7(), ProjectId = Guid.CreateVersion7(), Name = "Empty" };
        var posts = new Tender { Id = Guid.CreateVersion7(), ProjectId = empty.ProjectId, Name = "Posts", TenderType = TenderType.Post };
        await using (var db = app.Db())
        {
            db.Track(empty);
            db.Track(posts);
            db.Track(new TenderBudget { Id = Guid.CreateVersion7(), TenderId = posts.Id, BudgetId = Guid.CreateVersion7() });
            await db.SaveChangesAsync();
        }
        var concrete = new Resource { Id = Guid.CreateVersion7(), Name = "Concrete", UnitName = "m3" };
        var steel = new Resource { Id = Guid.CreateVersion7(), Name = "Steel", UnitName = "kg" };

        await app.Mediator.Send(new AddTenderBudgets([concrete, steel, concrete], empty));
        await app.Mediator.Send(new AddTenderBudgets([steel], posts));

        await using var check = app.Db();
        // Ordering by the description text lets the assertion list concrete before steel; Include
        // loads the text whose Plain holds the resource name.
        var lines = await check.TenderBudget.Where(c => c.TenderId == empty.Id).Include(c => c.DescriptionText).OrderBy(c => c.DescriptionText.Plain).ToListAsync();
        Assert.Equal([(concrete.Id, "m3", "Concrete"), (steel.Id, "kg", "Steel")],
            lines.Select(c => (c.ResourceId!.Value, c.RequestedUnitName, c.DescriptionText.Plain)));
        Assert.Equal(TenderType.Resource, (await check.Tender.SingleAsync(c => c.Id == empty.Id)).TenderType);
        Assert.Equal(TenderType.Post, (await check.Tender.SingleAsync(c => c.Id == posts.Id)).TenderType);
        Assert.Equal(2, await check.TenderBudget.CountAsync(c => c.TenderId == posts.Id));
    }

    /// <summary>
    /// The subcontractor offers 80 on a line for the bank resource concrete, which costs 100. After
    /// the accept, the line must record the subcontractor and revision and point at a new project
    /// resource whose parent is concrete, with unit cost 80. The bank resource and the project's
    /// labour keep 100 and 50, and the revision is marked the winner.
    /// </summary>
    [Fact]
    public async Task AcceptedProposalPutsTheOfferedUnitCostOnAProjectResourceOfItsTenderLine()
    {
        using var app = new AppHost();
        var project = new Domain.Entities.Project { Id = Guid.CreateVersion7(), Name = "P" };
        var group = new ResourceGroup { Id = Guid.CreateVersion7(), Name = "G" };
        var labour = new Resource { Id = Guid.CreateVersion7(), ProjectId = project.Id, ResourceGroupId = group.Id, Name = "Labour", UnitCost = 50m };
        var concrete = new Resource { Id = Guid.CreateVersion7(), ResourceGroupId = group.Id, Name = "Concrete", UnitName = "m3", UnitCost = 100m };
        var post = new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = project.Id, PostNr = "01" };
        var tender = new Tender { Id = Guid.CreateVersion7(), ProjectId = project.Id, Name = "Concrete work" };
        var subcontractor = new Subcontractor { Id = Guid.CreateVersion7(), TenderId = tender.Id, CustomerId = Guid.CreateVersion7() };
        var revision = new OfferRevision { Id = Guid.CreateVersion7(), SubcontractorId = subcontractor.Id };
        var line = new TenderBudget { Id = Guid.CreateVersion7(), TenderId = tender.Id, ResourceId = concrete.Id };
        await using (var db = app.Db())
        {
            db.Track(project);
            db.Track(group);
            db.Track(labour);
            db.Track(concrete);
            db.Track(post);
            db.Track(new Calculation { Id = Guid.CreateVersion7(), BudgetId = post.Id, ResourceId = labour.Id });
            db.Track(tender);
            db.Track(subcontractor);
            db.Track(revision);
            db.Track(line);
            db.Track(new Offer { Id = Guid.CreateVersion7(), TenderBudgetId = line.Id, OfferRevisionId = revision.Id, SubcontractorId = subcontractor.Id, UnitCost = 80m });
            await db.SaveChangesAsync();
        }

        // Accepted with a markup of 0 and otherwise the same flags as in AcceptTypedOffersAsync.
        await app.Mediator.Send(new AcceptSubcontractorProposal(subcontractor.Id, revision.Id, 0m, false, true, false));

        await using var check = app.Db();
        var accepted = await check.TenderBudget.Include(c => c.Resource).SingleAsync(c => c.Id == line.Id);
        Assert.Equal((subcontractor.Id, revision.Id), (accepted.SubcontractorId, accepted.OfferRevisionId));
        Assert.Equal((project.Id, concrete.Id, 80m), (accepted.Resource.ProjectId, accepted.Resource.ParentId, accepted.Resource.UnitCost));
        Assert.Equal(100m, (await check.Resource.SingleAsync(c => c.Id == concrete.Id)).UnitCost);
        Assert.Equal(50m, (await check.Resource.SingleAsync(c => c.Id == labour.Id)).UnitCost);
        Assert.True((await check.OfferRevision.SingleAsync(c => c.Id == revision.Id)).IsWinner);
    }

    /// <summary>
    /// A project made in the program with posts of 10 m3 and 5 m2, a tender of both posts (SaveTender, then
    /// SaveSelectedPosts of the lines GetTenderBudgets offers) and a subcontractor with its first revision.
    /// </summary>
    private static async Task<(AppHost App, List<TenderBudget> Lines, Subcontractor Subcontractor)> TenderOfPostsAsync()
    {
        // The host is returned without being disposed; each caller disposes it with using var _.
        var app = new AppHost(sqlite: true, register: AppHost.AddTextConverter);
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "Skole";
        await app.Mediator.Send(new SaveProject(project));
        // The all-posts chapter is built in memory with its fixed id to serve as the parent of the
        // new chapter.
        var allPosts = new PostnrChapter { Id = PostnrChapter.AllPostsId, ProjectId = project.Id, Path = "/" };
        // AddNewChapter hangs a child chapter 01 under all posts, given the current chapter tree,
        // and returns it as NewChapter.
        var chapter = (await app.Mediator.Send(new AddNewChapter(project.Id, null, allPosts, NodeType.Child, "01", "Betong", await app.Mediator.Send(new GetChapterTree(project.Id))))).NewChapter;
        foreach (var (unit, quantity, description) in new[] { ("m3", 10m, "Betongdekke"), ("m2", 5m, "Forskaling") })
        {
            var post = (await app.Mediator.Send(new AddNewPost(null, chapter, ChapterPostType.Normal, project, null))).Budget;
            (post.UnitName, post.Quantity) = (unit, quantity);
            await app.Mediator.Send(new SaveBudget(post));
            // The description typed into the descriptions panel, saved as it saves it.
            post.DescriptionText = new Domain.Entities.Text { Id = Guid.CreateVersion7(), Plain = description };
            post.DescriptionTextId = post.DescriptionText.Id;
            await app.Mediator.Send(new Save(post, true));
        }

        var tender = new Tender { Id = Guid.CreateVersion7(), Name = "Betongarbeid" };
        await app.Mediator.Send(new SaveTender(tender, project.Id));
        // GetTenderBudgets offers the project's posts as candidate lines; ticking all of them and
        // saving makes both posts lines of the tender.
        var lines = await app.Mediator.Send(new GetTenderBudgets(tender.Id));
        lines.ForEach(c => c.Selected = true);
        await app.Mediator.Send(new SaveSelectedPosts(tender.Id, lines));
        var subcontractor = new Subcontractor { Id = Guid.CreateVersion7(), TenderId = tender.Id };
        await app.Mediator.Send(new SaveSubcontractor(subcontractor));
        // Sorted by requested quantity, so in every test lines[0] is the 5 m2 post and lines[1]
        // the 10 m3 post.
        return (app, lines.OrderBy(c => c.RequestedQuantity).ToList(), subcontractor);
    }

    /// <summary>
    /// Unit costs of 1,100 and 90 (or those given) typed into the offers grid, on the placeholder offers it makes for the
    /// lines, and the offers sent to the budget at 10 % markup with a new order number; the revision's id.
    /// </summary>
    private static async Task<Guid> AcceptTypedOffersAsync(AppHost app, List<TenderBudget> lines, Subcontractor subcontractor, params decimal[] unitCosts)
    {
        // Offers go to the subcontractor's first revision, read from the instance that
        // SaveSubcontractor received.
        var revisionId = subcontractor.OfferRevision[0].Id;
        // Zip pairs the costs with the lines in order; with no costs given, 1,100 goes to the 5 m2
        // line and 90 to the 10 m3 line.
        foreach (var (line, unitCost) in lines.Zip(unitCosts.Length == 0 ? [1100m, 90m] : unitCosts))
        {
            var offer = new Offer { OfferedQuantity = line.RequestedQuantity, OfferedUnitName = line.RequestedUnitName, VatRate = line.Budget?.VatRate ?? 0m, SubcontractorId = subcontractor.Id,
                TenderBudgetId = line.Id, OfferRevisionId = revisionId, TenderBudget = line };
            // Marked unchanged as the grid's placeholder offers are, so the unit cost is the only
            // change made after the mark.
            offer.MarkAsUnchanged();
            offer.UnitCost = unitCost;
            await app.Mediator.Send(new SaveOffer(offer));
        }

        // Markup 10 %, and, by the summaries of these tests, a new order number without keeping
        // the existing calculations.
        await app.Mediator.Send(new AcceptSubcontractorProposal(subcontractor.Id, revisionId, 10m, false, true, false));
        return revisionId;
    }

    /// <summary>
    /// The tender's calculations in the posts (the costlier first), as (post cost, unrounded price).
    /// </summary>
    private static async Task<(decimal, decimal)[]> TenderCalculationsAsync(AppHost app, Guid tenderId)
    {
        await using var check = app.Db();
        // Only live relations to live calculations count, so cancelled or replaced calculations
        // drop out; sorting by post cost puts the larger calculation first.
        return (await check.TenderCalculationRelation.Where(c => c.TenderId == tenderId && !c.IsDeleted && !c.Calculation.IsDeleted).Select(c => c.Calculation).ToListAsync())
            .OrderByDescending(c => c.PostCost).Select(c => (c.PostCost, c.PostPriceUnrounded)).ToArray();
    }

    /// <summary>
    /// The post costs are 5 x 1,100 = 5,500 and 10 x 90 = 900, which become prices of 6,050 and 990
    /// at 10 % markup. Each post gets a calculation whose resource is named leverer plus the post
    /// number, with the offered unit cost. Cancelling removes these calculations and puts both post
    /// costs back to 0.
    /// </summary>
    [Fact]
    public async Task AcceptedOffersOnATenderOfPostsPutASubcontractCalculationIntoEachPost_AndCancellingTakesThemOut()
    {
        var (app, lines, subcontractor) = await TenderOfPostsAsync();
        using var _ = app;

        var revisionId = await AcceptTypedOffersAsync(app, lines, subcontractor);

        // The price (and so the markup) the calculator stores follows the unrounded one once a post with no rounding takes
        // its unrounded price.
        Assert.Equal([(5500m, 6050m), (900m, 990m)], await TenderCalculationsAsync(app, lines[0].TenderId));
        await using (var check = app.Db())
        {
            // Ordering by quantity makes posts[1] the 10 m3 post with the offer of 90.
            var posts = (await check.Budget.Where(c => lines.Select(l => l.BudgetId).Contains(c.Id)).ToListAsync()).OrderBy(c => c.Quantity).ToList();
            Assert.Equal([5500m, 900m], posts.Select(c => c.PostCost));
            var resources = await check.Calculation.Where(c => c.Budget.Id == posts[1].Id).Select(c => c.Resource).ToListAsync();
            Assert.Equal(($"leverer {posts[1].PostNr}", 90m, posts[1].ProjectId), (resources[0].Name, resources[0].UnitCost, resources[0].ProjectId));
            // Every tender line must record the accepting subcontractor and revision.
            Assert.All(await check.TenderBudget.Where(c => c.TenderId == lines[0].TenderId).ToListAsync(), c => Assert.Equal((subcontractor.Id, revisionId), (c.SubcontractorId, c.OfferRevisionId)));
        }

        Assert.True(await app.Mediator.Send(new CancelSubcontractorProposal(lines[0].TenderId)));

        Assert.Empty(await TenderCalculationsAsync(app, lines[0].TenderId));
        await using var after = app.Db();
        // With the tender's calculations gone, each post's cost returns to 0, as the posts had no
        // other calculations.
        Assert.All(await after.Budget.Where(c => lines.Select(l => l.BudgetId).Contains(c.Id)).ToListAsync(), c => Assert.Equal(0m, c.PostCost));
    }

    /// <summary>
    /// Accepting again replaces the tender's calculations and keeps the order number unless a new one is asked for;
    /// with "keep calculations" the posts keep the ones they have.
    /// </summary>
    [Fact]
    public async Task AcceptingAgainReplacesTheTendersCalculations_UnlessTheyAreKept()
    {
        var (app, lines, subcontractor) = await TenderOfPostsAsync();
        using var _ = app;
        var revisionId = await AcceptTypedOffersAsync(app, lines, subcontractor);

        // Accepted again with markup 20 and no new order number, 5,500 x 1.2 = 6,600 and 900 x 1.2
        // = 1,080 replace the 10 % prices.
        await app.Mediator.Send(new AcceptSubcontractorProposal(subcontractor.Id, revisionId, 20m, false, false, false));
        Assert.Equal([(5500m, 6600m), (900m, 1080m)], await TenderCalculationsAsync(app, lines[0].TenderId));
        // This accept asks to keep the calculations, so its 30 % markup must leave them unchanged.
        await app.Mediator.Send(new AcceptSubcontractorProposal(subcontractor.Id, revisionId, 30m, false, false, true));

        Assert.Equal([(5500m, 6600m), (900m, 1080m)], await TenderCalculationsAsync(app, lines[0].TenderId));
        await using var check = app.Db();
        // The order number 1 from the first accept remains, as neither later accept asked for a
        // new one.
        Assert.Equal("1", (await check.OfferRevision.SingleAsync(c => c.Id == revisionId)).OrderNr);
    }

    /// <summary>
    /// The subcontractor's offers of 1,000 and 95 imported from an NS 3459 2012 price offer written by hand (no post texts).
    /// </summary>
    private static async Task ImportOfferFileAsync(AppHost app, List<TenderBudget> lines, Subcontractor subcontractor)
    {
        // The file is written to a temporary path and deleted after the import.
        var file = Path.GetTempFileName();
        // Each Post element carries the line's post id, number, unit and quantity, plus a unit
        // price: 1,000 for the 5 m2 line and 95 for the 10 m3 line.
        await File.WriteAllTextAsync(file, "<NS3459 Versjon=\"2012\" xmlns=\"http://www.standard.no/ns3459\"><Pristilbud><ProsjektNS><ID>P1</ID><Navn>Skole</Navn><Poster>" +
            string.Concat(lines.Zip([1000m, 95m], (c, price) => $"<Post><ID>{c.PostId}</ID><Postnr>{c.PostNr}</Postnr><Prisinfo><Enhet>{c.RequestedUnitName}</Enhet><Mengde>{c.RequestedQuantity}</Mengde><Enhetspris>{price}</Enhetspris></Prisinfo></Post>")) +
            "</Poster></ProsjektNS></Pristilbud></NS3459>");

        // The importer gets a context factory over the host's Db and the subcontractor's first
        // revision.
        await new Misazo.MeldeVan.Xml.Ns34592012.ImportOffers(new ApplicationDbContextFactory(app.Db), new RichTextControllerFactory()).ImportAsync(file, subcontractor.Id, subcontractor.OfferRevision[0].Id);
        File.Delete(file);
    }

    /// <summary>
    /// A subcontractor's offers imported from a file are stored as typed ones: with the post cost of the requested quantity.
    /// </summary>
    [Fact]
    public async Task OfferImportedFromAFileHasThePostCostOfTheRequestedQuantity()
    {
        var (app, lines, subcontractor) = await TenderOfPostsAsync();
        using var _ = app;

        await ImportOfferFileAsync(app, lines, subcontractor);

        await using var check = app.Db();
        // Each post cost is the unit price times the requested quantity: 1,000 x 5 = 5,000 and 95
        // x 10 = 950. The original unit cost must equal the imported price.
        Assert.Equal([(1000m, 5000m, 1000m), (95m, 950m, 95m)], (await check.Offer.ToListAsync()).OrderByDescending(c => c.UnitCost).Select(c => (c.UnitCost, c.PostCost, c.OriginalUnitCost)));
    }

    [Fact]
    public async Task OffersImportedFromAFileWithoutTextsKeepTheLinesDescriptions()
    {
        var (app, lines, subcontractor) = await TenderOfPostsAsync();
        using var _ = app;

        await ImportOfferFileAsync(app, lines, subcontractor);

        await using var check = app.Db();
        var stored = await check.TenderBudget.Where(c => c.TenderId == lines[0].TenderId).Select(c => new { c.RequestedQuantity, c.DescriptionTextId, c.DescriptionText.Plain }).ToListAsync();
        // The file carries no texts, so each line keeps its own DescriptionTextId and text:
        // Forskaling on the 5 m2 line and Betongdekke on the 10 m3 line.
        Assert.Equal([(lines[0].DescriptionTextId, "Forskaling"), (lines[1].DescriptionTextId, "Betongdekke")], stored.OrderBy(c => c.RequestedQuantity).Select(c => (c.DescriptionTextId, c.Plain)));
    }

    /// <summary>
    /// A risk made in the settings' risk grid and ticked into the tender in the post selector; the price request is
    /// written as the mail composer writes it (2009 edition, with descriptions) after the company and the user are saved
    /// as the settings and the sign-in save them.
    /// </summary>
    [Fact]
    public async Task APriceRequestWithARiskLineExportsItsPosts()
    {
        var (app, lines, subcontractor) = await TenderOfPostsAsync();
        using var _ = app;
        // An active risk with post number 99 is saved so that it becomes an extra candidate line.
        await app.Mediator.Send(new Save(new Risk { Id = Guid.CreateVersion7(), Name = "Uforutsett", PostNr = "99", UnitName = "RS", IsActive = true }));
        // Reloaded after the risk is saved, so the risk line is among the candidates and is ticked
        // together with the posts.
        var selected = await app.Mediator.Send(new GetTenderBudgets(lines[0].TenderId));
        selected.ForEach(c => c.Selected = true);
        await app.Mediator.Send(new SaveSelectedPosts(lines[0].TenderId, selected));
        await app.Mediator.Send(new Save(new Company { Id = Guid.CreateVersion7(), Name = "Bygg AS" }));
        await app.Mediator.Send(new RegisterUser(app.User));
        var projectId = lines[0].Budget.ProjectId;
        var factory = new ApplicationDbContextFactory(app.Db);
        // A new directory under the temporary path, removed with its contents at the end.
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        // The export returns the files it wrote, and exactly one is expected.
        var file = Assert.Single(await new Misazo.MeldeVan.Xml.Ns34592009.ExportNs3459(factory, new RichTextControllerFactory(), new SystemTextJsonSerializer())
            .ExportNs3459Async(projectId, app.User.Id, null, subcontractor.Id, null, await app.Mediator.Send(new GetProjectType(projectId, null)), XmlDataFormat.PriceRequest,
                false, true, false, true, Path.Combine(path, "request.xml")));

        // Loading the written file back must find 2 posts.
        Assert.Equal(2, (await new Misazo.MeldeVan.Xml.Ns34592009.ImportNs3459(factory, new RichTextControllerFactory(), new SystemTextJsonSerializer()).LoadAsync(file.FileName)).TotalPosts);
        Directory.Delete(path, true);
    }

    /// <summary>
    /// A tender of resources for the priced post of 10 m2 (parquet at 120 and 3 h of work at 500, 2,700 / 2,970): the
    /// bank's parquet and a new tile chosen in the resource selector, offered at 100 and 50 and accepted.
    /// </summary>
    [Fact]
    public async Task AcceptingATenderOfResourcesRepricesThePostsUsingTheirResources()
    {
        // PricedPostAsync gives a 10 m2 post with parquet at 120 and 3 h at 500, so 1,200 + 1,500
        // = 2,700 in cost and 2,970 in price. Sorted by description, Flis comes before Parquet, so
        // the tile is offered at 50 and parquet at 100. Only parquet is in the post, so the cost
        // becomes 10 x 100 + 1,500 = 2,500 and the price 2,500 x 1.1 = 2,750.
        using var app = new AppHost(sqlite: true, register: AppHost.AddTextConverter);
        var (project, post) = await BudgetTests.PricedPostAsync(app);
        var bank = await app.Mediator.Send(new GetResourceTree(null));
        var parquet = bank.List.Single(c => c.Name == "Parquet");
        // The tile is a new bank resource, saved through SaveResource into the same group as
        // parquet.
        var tile = new Resource { IsActive = true, Name = "Flis", UnitName = "m2", UnitCost = 60m, ResourceGroupId = parquet.ResourceGroupId };
        await app.Mediator.Send(new SaveResource(tile, bank, null, null));
        var tender = new Tender { Id = Guid.CreateVersion7(), Name = "Gulv" };
        await app.Mediator.Send(new SaveTender(tender, project.Id));
        await app.Mediator.Send(new AddTenderBudgets([parquet, tile], tender));
        var subcontractor = new Subcontractor { Id = Guid.CreateVersion7(), TenderId = tender.Id };
        await app.Mediator.Send(new SaveSubcontractor(subcontractor));
        List<TenderBudget> lines;
        await using (var db = app.Db())
            lines = await db.TenderBudget.Where(c => c.TenderId == tender.Id).OrderBy(c => c.DescriptionText.Plain).ToListAsync();

        await AcceptTypedOffersAsync(app, lines, subcontractor, 50m, 100m);

        await using var check = app.Db();
        var stored = await check.Budget.SingleAsync(c => c.Id == post.Id);
        Assert.Equal((2500m, 2750m), (stored.PostCost, stored.PostPrice));
    }
}
