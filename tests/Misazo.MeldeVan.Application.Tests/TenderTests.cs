using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Microsoft.EntityFrameworkCore;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using BudgetPost = Misazo.MeldeVan.Domain.Entities.Budget;
using Resource = Misazo.MeldeVan.Domain.Entities.Resource;
using Tender = Misazo.MeldeVan.Domain.Entities.Tender;

/// <summary>
/// The subcontracting requests of the offers screen.
/// </summary>
public class TenderTests
{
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
        var lines = await check.TenderBudget.Where(c => c.TenderId == empty.Id).Include(c => c.DescriptionText).OrderBy(c => c.DescriptionText.Plain).ToListAsync();
        Assert.Equal([(concrete.Id, "m3", "Concrete"), (steel.Id, "kg", "Steel")],
            lines.Select(c => (c.ResourceId!.Value, c.RequestedUnitName, c.DescriptionText.Plain)));
        Assert.Equal(TenderType.Resource, (await check.Tender.SingleAsync(c => c.Id == empty.Id)).TenderType);
        Assert.Equal(TenderType.Post, (await check.Tender.SingleAsync(c => c.Id == posts.Id)).TenderType);
        Assert.Equal(2, await check.TenderBudget.CountAsync(c => c.TenderId == posts.Id));
    }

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

        await app.Mediator.Send(new AcceptSubcontractorProposal(subcontractor.Id, revision.Id, 0m, false, true, false));

        await using var check = app.Db();
        var accepted = await check.TenderBudget.Include(c => c.Resource).SingleAsync(c => c.Id == line.Id);
        Assert.Equal((subcontractor.Id, revision.Id), (accepted.SubcontractorId, accepted.OfferRevisionId));
        Assert.Equal((project.Id, concrete.Id, 80m), (accepted.Resource.ProjectId, accepted.Resource.ParentId, accepted.Resource.UnitCost));
        Assert.Equal(100m, (await check.Resource.SingleAsync(c => c.Id == concrete.Id)).UnitCost);
        Assert.Equal(50m, (await check.Resource.SingleAsync(c => c.Id == labour.Id)).UnitCost);
        Assert.True((await check.OfferRevision.SingleAsync(c => c.Id == revision.Id)).IsWinner);
    }
}
