/*
 * Tests that send budget, addition, tender, invoice and resource requests through the mediator of
 * an AppHost and check what they leave in the database. Each test builds its own AppHost, seeds
 * rows by tracking entities in a context from app.Db() and saving them, sends one or two requests,
 * then reads the outcome back through a fresh context. The seeding context is disposed before the
 * request is sent, so the handlers see only what was saved. Rows that need a project use the
 * shared ProjectId.
 */
using Autofac;
using Misazo.MeldeVan.Application.Addition.Command;
using Misazo.MeldeVan.Application.Addition.Models;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.IncomingInvoice.Command;
using Misazo.MeldeVan.Application.Budget.Command;
using Misazo.MeldeVan.Application.OutgoingInvoice.Command;
using Misazo.MeldeVan.Application.Project.Command;
using Misazo.MeldeVan.Application.Resource.Command;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Application.Tender.Command;
using Misazo.MeldeVan.Application.Tender.Query;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Entities;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Data;
using Xunit;

namespace Misazo.MeldeVan.Application.Tests;

using BudgetPost = Misazo.MeldeVan.Domain.Entities.Budget;

/// <summary>
/// The budget, tender, invoice and resource handlers brought into the build, each through the
/// request its screen sends.
/// </summary>
public class LeftOutHandlersTests
{
    /// <summary>
    /// One project id for the whole class; since it is static it is the same in every test, and
    /// each test's rows hang off it.
    /// </summary>
    private static readonly Guid ProjectId = Guid.CreateVersion7();

    /// <summary>
    /// Builds an addition, a sub-order under it (ParentId set) and one budget post for each, both
    /// with PostId "p1" and PostNr "01". They are only tracked here, so the caller must call
    /// SaveChangesAsync before sending a request.
    /// </summary>
    private static (Domain.Entities.Addition Parent, Domain.Entities.Addition Child, BudgetPost ParentPost, BudgetPost ChildPost) AdditionWithSubOrder(DataContext db)
    {
        var parent = new Domain.Entities.Addition { Id = Guid.CreateVersion7(), ProjectId = ProjectId, Name = "A" };
        var child = new Domain.Entities.Addition { Id = Guid.CreateVersion7(), ProjectId = ProjectId, Name = "A.1", ParentId = parent.Id };
        var parentPost = new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = ProjectId, AdditionId = parent.Id, PostId = "p1", PostNr = "01" };
        var childPost = new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = ProjectId, AdditionId = child.Id, PostId = "p1", PostNr = "01" };
        db.Track(parent);
        db.Track(child);
        db.Track(parentPost);
        db.Track(childPost);
        return (parent, child, parentPost, childPost);
    }

    [Fact]
    public async Task DeletedSubOrderHandsItsPlanItemsAndTenderBudgetsToItsParent()
    {
        using var app = new AppHost(sqlite: true);
        // Declared outside the seeding block so the ids and entities outlive the disposed context
        // and can be used in the request and the checks.
        Guid planItemId, tenderBudgetId;
        Domain.Entities.Addition parent, child;
        BudgetPost parentPost;
        await using (var db = app.Db())
        {
            (parent, child, parentPost, var childPost) = AdditionWithSubOrder(db);
            // The plan item and the tender budget both point at the child's post. The tender
            // budget uses it for both BudgetId and SourceBudgetId, so the check below shows that
            // both references move.
            var planItem = new ProductionPlanItem { Id = Guid.CreateVersion7(), BudgetId = childPost.Id, ProductionPlanId = Guid.CreateVersion7() };
            var tenderBudget = new TenderBudget { Id = Guid.CreateVersion7(), TenderId = Guid.CreateVersion7(), BudgetId = childPost.Id, SourceBudgetId = childPost.Id, PostId = "p1" };
            db.Track(planItem);
            db.Track(tenderBudget);
            await db.SaveChangesAsync();
            (planItemId, tenderBudgetId) = (planItem.Id, tenderBudget.Id);
        }

        // Deletes only the child; the second array holds parent and child together.
        var result = await app.Mediator.Send(new DeleteAddition([child], [parent, child]));

        Assert.True(result.Success);
        // Both flags must be set, one for each kind of relation the deletion moved to the parent.
        Assert.True(result.TransferRelationsResult.ProductionPlanModified);
        Assert.True(result.TransferRelationsResult.TendersModified);
        await using var check = app.Db();
        // The same plan item row now points at the parent's post rather than being deleted.
        Assert.Equal(parentPost.Id, (await check.ProductionPlanItem.SingleAsync(c => c.Id == planItemId)).BudgetId);
        var moved = await check.TenderBudget.SingleAsync(c => c.Id == tenderBudgetId);
        Assert.Equal((parentPost.Id, parentPost.Id), (moved.BudgetId, moved.SourceBudgetId));
        Assert.False(await check.Addition.AnyAsync(c => c.Id == child.Id));
    }

    [Fact]
    public async Task CopiedSubOrderTakesItsSourcesLinesAndPlanItems()
    {
        using var app = new AppHost(sqlite: true);
        Guid planItemId, calculationId;
        Domain.Entities.Addition parent, child;
        BudgetPost childPost;
        await using (var db = app.Db())
        {
            (parent, child, _, childPost) = AdditionWithSubOrder(db);
            // Set on the source so the last assertion can show the copy clears it on the source.
            child.IsInSmartDok = true;
            var calculation = new Calculation { Id = Guid.CreateVersion7(), BudgetId = childPost.Id };
            var planItem = new ProductionPlanItem { Id = Guid.CreateVersion7(), BudgetId = childPost.Id, ProductionPlanId = Guid.CreateVersion7() };
            db.Track(calculation);
            db.Track(planItem);
            await db.SaveChangesAsync();
            (planItemId, calculationId) = (planItem.Id, calculation.Id);
        }

        // The copy is a new sub-order under the same parent, named A.2.
        var result = await app.Mediator.Send(new CopyAddition(child, new Domain.Entities.Addition { Name = "A.2", Number = "2", ParentId = parent.Id }, false));

        Assert.True(result.TransferRelationsResult.ProductionPlanModified);
        await using var check = app.Db();
        var copy = await check.Addition.SingleAsync(c => c.Id == result.Addition.Id);
        // A SequenceNr of 1 is expected for the copy.
        Assert.Equal(("A.2", parent.Id, 1), (copy.Name, copy.ParentId, copy.SequenceNr));
        var copiedPost = await check.Budget.SingleAsync(c => c.AdditionId == copy.Id);
        Assert.Equal("p1", copiedPost.PostId);
        var copiedCalculation = await check.Calculation.SingleAsync(c => c.BudgetId == copiedPost.Id);
        // The calculation is duplicated as a new row, while the source's calculation stays.
        Assert.NotEqual(calculationId, copiedCalculation.Id);
        // The plan item is not duplicated: its one row is moved from the source post to the copied
        // post, while the source post itself remains.
        Assert.Equal(copiedPost.Id, (await check.ProductionPlanItem.SingleAsync(c => c.Id == planItemId)).BudgetId);
        Assert.True(await check.Budget.AnyAsync(c => c.Id == childPost.Id && c.AdditionId == child.Id));
        Assert.True(await check.Calculation.AnyAsync(c => c.Id == calculationId));
        Assert.False((await check.Addition.SingleAsync(c => c.Id == child.Id)).IsInSmartDok);
    }

    [Fact]
    public async Task DeletedInvoiceTakesItsItemsAndReopensThePreviousOne()
    {
        using var app = new AppHost(sqlite: true);
        // Invoice 1 is closed and invoice 2 is open; only invoice 2 has an item and a sub item.
        var first = new Domain.Entities.OutgoingInvoice { Id = Guid.CreateVersion7(), ProjectId = ProjectId, SequenceNr = 1, OutgoingInvoiceType = OutgoingInvoiceType.Invoice, IsClosed = true };
        var second = new Domain.Entities.OutgoingInvoice { Id = Guid.CreateVersion7(), ProjectId = ProjectId, SequenceNr = 2, OutgoingInvoiceType = OutgoingInvoiceType.Invoice };
        var item = new OutgoingInvoiceItem { Id = Guid.CreateVersion7(), OutgoingInvoiceId = second.Id, BudgetId = Guid.CreateVersion7() };
        await using (var db = app.Db())
        {
            db.Track(first);
            db.Track(second);
            db.Track(item);
            db.Track(new OutgoingInvoiceSubItem { Id = Guid.CreateVersion7(), OutgoingInvoiceItemId = item.Id });
            await db.SaveChangesAsync();
        }

        // Invoice 1 is tried first while invoice 2 still exists, so it is refused with
        // IsLastInvoice. Tried after invoice 2 was deleted, it would be the newest invoice.
        var refused = await app.Mediator.Send(new TryDeleteOutgoingInvoice(first));
        var result = await app.Mediator.Send(new TryDeleteOutgoingInvoice(second));

        Assert.Equal(InvoiceDeleteResult.IsLastInvoice, refused.DeleteResult);
        Assert.Equal((InvoiceDeleteResult.Success, true), (result.DeleteResult, result.ProjectChanged));
        await using var check = app.Db();
        var left = Assert.Single(await check.OutgoingInvoice.ToListAsync());
        Assert.Equal(first.Id, left.Id);
        // Deleting invoice 2 reopens invoice 1.
        Assert.False(left.IsClosed);
        // Invoice 2's item and sub item are removed together with it.
        Assert.False(await check.OutgoingInvoiceItem.AnyAsync());
        Assert.False(await check.OutgoingInvoiceSubItem.AnyAsync());
    }

    [Fact]
    public async Task SavedProjectResourceCarriesItsNewCostIntoTheProjectsCalculations()
    {
        using var app = new AppHost();
        var project = await app.Mediator.Send(new CreateProject(app.User.Id));
        project.Name = "P";
        await app.Mediator.Send(new SaveProject(project));
        // A resource without a ProjectId, so it is in the shared bank rather than in a project.
        var bankResource = new Domain.Entities.Resource { Id = Guid.CreateVersion7(), Name = "Concrete", UnitName = "m3", UnitCost = 100m, IsActive = true };
        await using (var db = app.Db())
        {
            db.Track(bankResource);
            await db.SaveChangesAsync();
        }
        var tree = await app.Mediator.Send(new GetResourceTree(project.Id));
        // The post is never saved through a context; CreateCalculations receives the object
        // itself.
        var post = new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = project.Id, PostNr = "01", Quantity = 5m, UnitName = "m3" };
        // This creates a project-level copy of the bank resource, which the query below finds as
        // the single resource with this ProjectId.
        await app.Mediator.Send(new CreateCalculations(tree, [bankResource.Id], null, false, post, project, null));
        Domain.Entities.Resource projectResource;
        await using (var db = app.Db())
        {
            // Read with AsNoTracking, so the entity stays usable and editable after this context
            // is disposed.
            projectResource = await db.Resource.AsNoTracking().SingleAsync(c => c.ProjectId == project.Id);
        }

        projectResource.UnitCost = 120m;
        // SaveResource returns a bool, which is expected to be true here.
        var reload = await app.Mediator.Send(new SaveResource(projectResource, tree, project.Id, null));

        Assert.True(reload);
        await using var check = app.Db();
        Assert.Equal(120m, (await check.Resource.SingleAsync(c => c.Id == projectResource.Id)).UnitCost);
        // The calculation's ResourceSelfCost moves from 100 to 120, following the resource's new
        // UnitCost.
        Assert.Equal(120m, (await check.Calculation.SingleAsync(c => c.BudgetId == post.Id)).ResourceSelfCost);
    }

    [Fact]
    public async Task AcceptedProposalGetsTheNextOrderNumberAndSetsTheProjectsSubcontractorRisk()
    {
        using var app = new AppHost();
        var tender = new Domain.Entities.Tender { Id = Guid.CreateVersion7(), ProjectId = ProjectId, Name = "Roof" };
        // The subcontractor whose proposal is accepted starts with no OrderNr.
        var subcontractor = new Subcontractor { Id = Guid.CreateVersion7(), TenderId = tender.Id };
        var revision = new OfferRevision { Id = Guid.CreateVersion7(), SubcontractorId = subcontractor.Id };
        await using (var db = app.Db())
        {
            db.Track(new Domain.Entities.Project { Id = ProjectId, Name = "P" });
            db.Track(tender);
            db.Track(subcontractor);
            // A second subcontractor on the same tender already holds "0041"; the accepted one is
            // expected to get "0042", one above it with the same four digits.
            db.Track(new Subcontractor { Id = Guid.CreateVersion7(), TenderId = tender.Id, OrderNr = "0041" });
            db.Track(revision);
            // Two tender lines, one tied to a budget post (cost 400) and one to a risk (cost 50).
            // The expected SubcontractorRisk of 12.5 matches 50 as a percent of 400.
            foreach (var (post, budgetId, riskId) in new[] { (400m, (Guid?)Guid.CreateVersion7(), (Guid?)null), (50m, null, Guid.CreateVersion7()) })
            {
                var line = new TenderBudget { Id = Guid.CreateVersion7(), TenderId = tender.Id, BudgetId = budgetId, RiskId = riskId };
                db.Track(line);
                db.Track(new Offer { Id = Guid.CreateVersion7(), SubcontractorId = subcontractor.Id, OfferRevisionId = revision.Id, TenderBudgetId = line.Id, PostCost = post });
            }

            await db.SaveChangesAsync();
        }

        await app.Mediator.Send(new AcceptSubcontractorProposal(subcontractor.Id, revision.Id, 0m, false, true, false));

        await using var check = app.Db();
        var accepted = await check.OfferRevision.SingleAsync(c => c.Id == revision.Id);
        Assert.Equal((true, "0042", subcontractor.Id), (accepted.IsWinner, accepted.OrderNr, accepted.AcceptedSubcontractorId));
        Assert.Equal("0042", (await check.Subcontractor.SingleAsync(c => c.Id == subcontractor.Id)).OrderNr);
        Assert.Equal(12.5m, (await check.Project.SingleAsync(c => c.Id == ProjectId)).SubcontractorRisk);
    }

    [Fact]
    public async Task RootAdditionWithATenderIsNotDeleted()
    {
        using var app = new AppHost();
        var addition = new Domain.Entities.Addition { Id = Guid.CreateVersion7(), ProjectId = ProjectId, Name = "A" };
        await using (var db = app.Db())
        {
            db.Track(addition);
            db.Track(new Domain.Entities.Tender { Id = Guid.CreateVersion7(), ProjectId = ProjectId, AdditionId = addition.Id });
            await db.SaveChangesAsync();
        }

        var result = await app.Mediator.Send(new DeleteAddition([addition], [addition]));

        Assert.Equal((false, DeletionError.IsInUse), (result.Success, result.FailedReason));
        await using var check = app.Db();
        Assert.True(await check.Addition.AnyAsync(c => c.Id == addition.Id));
    }

    [Fact]
    public async Task NewInvoiceItemTakesTheOnlyTenderItsSupplierWonOnTheProjectWithItsOrderNr()
    {
        using var app = new AppHost();
        var customerId = Guid.CreateVersion7();
        var invoice = new Domain.Entities.IncomingInvoice { Id = Guid.CreateVersion7(), CustomerId = customerId, Amount = 1000m };
        var won = new Domain.Entities.Tender { Id = Guid.CreateVersion7(), ProjectId = ProjectId, Name = "Roof" };
        var lost = new Domain.Entities.Tender { Id = Guid.CreateVersion7(), ProjectId = ProjectId, Name = "Walls" };
        var otherSupplier = new Domain.Entities.Tender { Id = Guid.CreateVersion7(), ProjectId = ProjectId, Name = "Floor" };
        await using (var db = app.Db())
        {
            db.Track(new Domain.Entities.Project { Id = ProjectId, Name = "P" });
            // Three tenders: one won by this invoice's supplier, one lost by it, and one won by
            // another supplier. Only the first is expected to be found.
            foreach (var (tender, supplierId, isWinner) in new[] { (won, customerId, true), (lost, customerId, false), (otherSupplier, Guid.CreateVersion7(), true) })
            {
                // Only winning subcontractors carry an order number.
                var subcontractor = new Subcontractor { Id = Guid.CreateVersion7(), TenderId = tender.Id, CustomerId = supplierId, OrderNr = isWinner ? "0042" : null };
                db.Track(tender);
                db.Track(subcontractor);
                db.Track(new OfferRevision { Id = Guid.CreateVersion7(), SubcontractorId = subcontractor.Id, IsWinner = isWinner });
            }
            db.Track(invoice);
            await db.SaveChangesAsync();
        }

        var tenders = await app.Mediator.Send(new GetTenderPriceRequests(invoice.Id, false));
        var item = new IncomingInvoiceItem { IncomingInvoiceId = invoice.Id, ProjectId = ProjectId, Amount = 250m };
        // An item of 250 on an invoice of 1,000 is expected to be saved with ProportionPercent 25
        // and the found tender's id.
        await app.Mediator.Send(new SaveIncomingInvoiceItem(invoice, item));

        var found = Assert.Single(tenders);
        Assert.Equal((won.Id, "0042"), (found.TenderId, found.OrderNr));
        await using var check = app.Db();
        var saved = await check.IncomingInvoiceItem.SingleAsync();
        Assert.Equal((won.Id, 25m), (saved.TenderId, saved.ProportionPercent));
    }

    [Fact]
    public async Task CancelledRevisionTakesItsPostsAndChaptersAndLeavesTheOthers()
    {
        // Registers a project resolver that throws on every call, so this test passes only if
        // cancelling the revision never calls it or handles the exception.
        using var app = new AppHost(sqlite: true, register: b => b.RegisterType<NoConnectedProjects>().As<IGeminiProjectResolver>());
        var revision = new Revision { Id = Guid.CreateVersion7(), ProjectId = ProjectId, RevisionNr = 2, XmlProjectId = "X" };
        var kept = new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = ProjectId, XmlProjectId = "X", PostNr = "01" };
        // Only this post and the chapter with code "2" carry AddedRevNr 2. These are the rows
        // expected to go when revision 2 is cancelled.
        var added = new BudgetPost { Id = Guid.CreateVersion7(), ProjectId = ProjectId, XmlProjectId = "X", PostNr = "02", AddedRevNr = 2 };
        var keptChapter = new PostnrChapter { Id = Guid.CreateVersion7(), ProjectId = ProjectId, Code = "1" };
        await using (var db = app.Db())
        {
            db.Track(revision);
            db.Track(kept);
            db.Track(added);
            db.Track(keptChapter);
            db.Track(new PostnrChapter { Id = Guid.CreateVersion7(), ProjectId = ProjectId, Code = "2", AddedRevNr = 2 });
            await db.SaveChangesAsync();
        }

        await app.Mediator.Send(new CancelRevision(revision.AsReadonly()));

        await using var check = app.Db();
        // The post and chapter without an AddedRevNr are the only rows left.
        Assert.Equal([kept.Id], await check.Budget.Select(c => c.Id).ToListAsync());
        Assert.Equal([keptChapter.Id], await check.PostnrChapter.Select(c => c.Id).ToListAsync());
    }

    /// <summary>
    /// Resolver that throws InvalidOperationException on every call.
    /// </summary>
    private sealed class NoConnectedProjects : IGeminiProjectResolver
    {
        public Task<ConnectedProject> ResolveAsync(Guid projectId, CancellationToken ct = default) => throw new InvalidOperationException();
    }
}
