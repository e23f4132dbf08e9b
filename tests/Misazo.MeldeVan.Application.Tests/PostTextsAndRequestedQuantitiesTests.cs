/*
 * Tests two outputs sent to subcontractors. An NS 3459 export built from posts with rich-text
 * descriptions is expected to carry each post's plain text. Resources picked for a tender are
 * expected to ask for the quantities that the calculation formulas produce, which then price an
 * offer. Both tests run on a SQLite AppHost with the text converter registered. They build their
 * data through the same commands the screens send, and then read the result back from the exported
 * file or from a fresh context.
 */
using System.Xml.Linq;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Standard.Query;
using Misazo.MeldeVan.Application.Tender.Command;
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

using Resource = Misazo.MeldeVan.Domain.Entities.Resource;
using Tender = Misazo.MeldeVan.Domain.Entities.Tender;

/// <summary>
/// What a subcontractor is asked for: the posts' texts in an NS 3459 export and the quantities of a tender's resource lines.
/// </summary>
public class PostTextsAndRequestedQuantitiesTests
{
    /// <summary>
    /// Two posts whose descriptions were typed into the descriptions panel (one plain, one bold) and saved as it saves them,
    /// exported as the export dialog exports them (2009 edition, with descriptions).
    /// </summary>
    [Fact]
    public async Task AnNs3459ExportWithDescriptionsHoldsEachPostsText()
    {
        using var app = new AppHost(sqlite: true, register: AppHost.AddTextConverter);
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "Skole";
        await app.Mediator.Send(new SaveProject(project));
        // The all-posts root chapter, with path "/", is the parent under which the new chapter
        // "01" is added.
        var allPosts = new PostnrChapter { Id = PostnrChapter.AllPostsId, ProjectId = project.Id, Path = "/" };
        // The current chapter tree is passed along so that the new chapter is placed within it.
        var chapter = (await app.Mediator.Send(new AddNewChapter(project.Id, null, allPosts, NodeType.Child, "01", "Bygg", await app.Mediator.Send(new GetChapterTree(project.Id))))).NewChapter;
        using var richText = new RichTextControllerFactory().Create();
        // Two descriptions are built as RTF, one plain and one bold, to check that formatting does
        // not change the exported plain text.
        foreach (var rtf in new[] { richText.Plain("Murvegg").Rtf(), richText.Plain("Dør", c => c.Bold = true).Rtf() })
        {
            var post = (await app.Mediator.Send(new AddNewPost(null, chapter, ChapterPostType.Normal, project, null))).Budget;
            (post.UnitName, post.Quantity) = ("stk", 1m);
            await app.Mediator.Send(new SaveBudget(post));
            // The plain text is taken from the RTF by the same controller, so Plain and Rtf always
            // describe the same words.
            post.DescriptionText = new Domain.Entities.Text { Id = Guid.CreateVersion7(), Rtf = rtf, Plain = richText.Rtf(rtf).Plain() };
            post.DescriptionTextId = post.DescriptionText.Id;
            await app.Mediator.Send(new Save(post, true));
        }

        await app.Mediator.Send(new Save(new Company { Id = Guid.CreateVersion7(), Name = "Bygg AS" }));
        await app.Mediator.Send(new RegisterUser(app.User));
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());

        // The export is expected to produce exactly one file, written under a fresh temporary
        // folder.
        var file = Assert.Single(await new Misazo.MeldeVan.Xml.Ns34592009.ExportNs3459(new ApplicationDbContextFactory(app.Db), new RichTextControllerFactory(), new SystemTextJsonSerializer())
            .ExportNs3459Async(project.Id, app.User.Id, null, null, null, await app.Mediator.Send(new GetProjectType(project.Id, null)), XmlDataFormat.ProjectData,
                false, false, false, true, path));

        var posts = XDocument.Load(file.FileName).Descendants().Where(c => c.Name.LocalName == "Post").ToList();
        // Post elements are matched by local name, so the XML namespace does not matter. Ordering
        // the values makes the check independent of post order.
        Assert.Equal(["Dør", "Murvegg"], posts.SelectMany(c => c.Descendants().Where(e => e.Name.LocalName == "Uformatert")).Select(c => c.Value).Order());
        // The temporary folder and everything the export wrote into it are removed.
        Directory.Delete(path, true);
    }

    /// <summary>
    /// The priced post of 10 m2 with parquet at 1.2 and a new tile at 0.4 a m2 in its calculations; both chosen in the
    /// tender's resource selector (which shows 12 and 4) and parquet offered at 100.
    /// </summary>
    [Fact]
    public async Task ResourcesAddedToATenderAskForTheQuantitiesTheSelectorShows()
    {
        using var app = new AppHost(sqlite: true, register: AppHost.AddTextConverter);
        var (project, post) = await BudgetTests.PricedPostAsync(app);
        var bank = await app.Mediator.Send(new GetResourceTree(null));
        // The new tile goes into the same resource group as the existing Parquet resource.
        var tile = new Resource { IsActive = true, Name = "Flis", UnitName = "m2", UnitCost = 60m, ResourceGroupId = bank.List.Single(c => c.Name == "Parquet").ResourceGroupId };
        await app.Mediator.Send(new SaveResource(tile, bank, null, null));
        await app.Mediator.Send(new CreateCalculations(await app.Mediator.Send(new GetResourceTree(project.Id)), [tile.Id], null, false, post, project, null));
        // Ordered by name, Flis comes before Parquet, so Zip gives Flis 0.4 and Parquet 1.2. The
        // Worker line is left out.
        foreach (var (line, formula) in post.Calculation.Where(c => c.ResourceName != "Worker").OrderBy(c => c.ResourceName).Zip(["0.4", "1.2"]))
        {
            (line.UpdateMarkupPercent, line.Formula) = (true, formula);
            await app.Mediator.Send(new SaveCalculation(line, post, project));
        }

        var tender = new Tender { Id = Guid.CreateVersion7(), Name = "Gulv" };
        await app.Mediator.Send(new SaveTender(tender, project.Id));
        var shown = await app.Mediator.Send(new GetOfferResources(project.Id));
        // Only the two resources named Parquet and Flis are taken from the list the selector
        // shows.
        await app.Mediator.Send(new AddTenderBudgets([.. shown.Where(c => c.Name is "Parquet" or "Flis")], tender));
        var subcontractor = new Subcontractor { Id = Guid.CreateVersion7(), TenderId = tender.Id };
        await app.Mediator.Send(new SaveSubcontractor(subcontractor));
        List<TenderBudget> lines;
        await using (var db = app.Db())
            lines = await db.TenderBudget.Where(c => c.TenderId == tender.Id).OrderByDescending(c => c.DescriptionText.Plain).ToListAsync();
        // The offer asks for exactly the quantity the first line requests and points at the
        // subcontractor's first offer revision.
        var offer = new Offer { OfferedQuantity = lines[0].RequestedQuantity, SubcontractorId = subcontractor.Id, TenderBudgetId = lines[0].Id,
            OfferRevisionId = subcontractor.OfferRevision[0].Id, TenderBudget = lines[0] };
        // Marking the offer unchanged before setting UnitCost leaves UnitCost as the only changed
        // property when it is saved.
        offer.MarkAsUnchanged();
        offer.UnitCost = 100m;
        await app.Mediator.Send(new SaveOffer(offer));

        // On the 10 m2 post, 1.2 x 10 = 12 and 0.4 x 10 = 4. The offer costs 12 x 100 = 1,200.
        Assert.Equal([12m, 4m], lines.Select(c => c.RequestedQuantity));
        await using var check = app.Db();
        Assert.Equal(1200m, (await check.Offer.SingleAsync()).PostCost);
    }
}
