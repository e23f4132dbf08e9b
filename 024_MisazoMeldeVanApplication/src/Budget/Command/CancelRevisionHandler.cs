using MediatR;
using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using System.Linq.Expressions;

namespace Misazo.MeldeVan.Application.Budget.Command;

/// <summary>Recreate changes done in revision to budget table</summary>
public class CancelRevisionHandler : IRequestHandler<CancelRevision, int>
{
    private readonly IApplicationDbContext ekw;
    private readonly IRequestHandler<GetChapterTree, PostnrChapterTree> ekx;
    private readonly IRequestHandler<SyncPostNrSchema, bool> eky;
    private readonly IRequestHandler<DeleteBudgetRange> ekz;

    public CancelRevisionHandler(IApplicationDbContext db, IRequestHandler<GetChapterTree, PostnrChapterTree> chapterHandler, IRequestHandler<SyncPostNrSchema, bool> syncPostNrSchema, IRequestHandler<DeleteBudgetRange> deleteBudgetRangeHandler)
    {
        ekw = db;
        ekx = chapterHandler;
        eky = syncPostNrSchema;
        ekz = deleteBudgetRangeHandler;
    }

    public async Task<int> Handle(CancelRevision request, CancellationToken cancel)
    {
        // Delete budgets for revision
        // Delete budgets where budgets must be deleted (TenderBudgetId = null) cause this budgets are created from tender budget and not from addition (in relation to print budget list) 
        var items = await ekw.Budget.Where(c => c.AddedRevNr == request.Revision.RevisionNr && c.XmlProjectId == request.Revision.XmlProjectId && c.AdditionId == request.Revision.AdditionId && c.ProjectId == request.Revision.ProjectId).Select(p => new { p.Id, p.ParentId }).ToListAsync(cancellationToken: cancel).ConfigureAwait(false);

        // First delete only root budgets
        var rootBudgetIds = items.Where(p => !p.ParentId.HasValue).Select(c => c.Id).ToArray();
        // Child budgets will be cascade deleted
        var childBudgets = items.Where(p => p.ParentId.HasValue).ToArray();

        // Then delete non-existing chapters and update existing chapters
        var allBudgetIds = items.Select(p => p.Id).ToArray();

        // The chapter, budget and tender-budget changes below run in one transaction, so a failure
        // in any step leaves the revision in place.
        var result = await ekw.ExecuteInTransactionAsync(async () =>
        {
            // Chapters added in revision
            Expression<Func<PostnrChapter, bool>> revisionChapters = p => p.ProjectId == request.Revision.ProjectId && p.AddedRevNr == request.Revision.RevisionNr;
            // The tree is loaded before the revision's chapters are deleted, so it still holds
            // them; they are filtered out by id on the next lines.
            var result = await ekx.Handle(new Query.GetChapterTree(request.Revision.ProjectId), cancel);
            var deleteChapterIds = await ekw.PostnrChapter.Where(revisionChapters).Select(c => c.Id).ToListAsync(cancel).ConfigureAwait(false);
            var chapters = result.Nodes.Values.Where(p => !deleteChapterIds.Contains(p.Id)).ToArray();
            // Chapters that survive the cancel lose their revision mark, so they no longer count
            // as added by any revision.
            foreach (var item in chapters)
            {
                item.AddedRevNr = null;
            }

            // Update
            ekw.Track(chapters);
            // Delete chapters for revision
            await ekw.PostnrChapter.Where(revisionChapters).ExecuteDeleteAsync(cancel).ConfigureAwait(false);

            // Delete all budgets
            await ekz.Handle(new DeleteBudgetRange(allBudgetIds), cancel).ConfigureAwait(false);

            // Posts the revision expired are current again
            await ekw.Budget.Where(c => c.ExpiredRevNr == request.Revision.RevisionNr && c.XmlProjectId == request.Revision.XmlProjectId && c.AdditionId == request.Revision.AdditionId && c.ProjectId == request.Revision.ProjectId)
            .ExecuteUpdateAsync(q => q.SetProperty(p => p.ExpiredRevNr, p => null), cancel).ConfigureAwait(false);

            // Update tender budgets that shows adjust state
            // and clear AdjustRevNr with it, which removes their lock from budget changes
            await ekw.TenderBudget.Where(p => p.CancelRevNr == request.Revision.RevisionNr && p.CancelRevision.AdditionId == request.Revision.AdditionId && p.CancelRevision.XmlProjectId == request.Revision.XmlProjectId && p.CancelRevision.ProjectId == request.Revision.ProjectId)
            .ExecuteUpdateAsync(q => q.SetProperty(p => p.CancelRevNr, p => null).SetProperty(p => p.CancelRevNrBy, p => null).SetProperty(p => p.AdjustRevNr, p => null), cancel).ConfigureAwait(false);

            // Get all tender budgets that are addition 
            var tenderBudgets = await ekw.TenderBudget.Include(p => p.DescriptionText).Where(p => p.AddedRevNr == request.Revision.RevisionNr && p.AddedRevision.AdditionId == request.Revision.AdditionId && p.AddedRevision.XmlProjectId == request.Revision.XmlProjectId && p.AddedRevision.ProjectId == request.Revision.ProjectId).ToListAsync(cancel).ConfigureAwait(false);
            // Tender budgets added by this revision point back to the budget they came from again,
            // and the item number, work code, unit, quantity and text are copied back from that
            // budget.
            foreach (var item in tenderBudgets)
            {
                item.SourceBudgetId = item.BudgetId;
                // With no budget loaded there is nothing to copy from, so only the source id is
                // reset.
                if (item.Budget is not null)
                {
                    item.PostNr = item.Budget.PostNr;
                    item.WorkCode = item.Budget.WorkCode;
                    item.RequestedUnitName = item.Budget.UnitName;
                    item.RequestedQuantity = item.Budget.Quantity;
                    // DescriptionText is included in the query and assumed present; the budget's
                    // own text may be null, which clears the tender budget's text.
                    item.DescriptionText.Plain = item.Budget.DescriptionText?.Plain;
                    item.DescriptionText.Rtf = item.Budget.DescriptionText?.Rtf;
                }
            }

            // Convert text to Text value object
            ekw.Track(tenderBudgets.Select(p => p.DescriptionText));

            // Update 
            // Tender budges that are accepted, but user clicked canceled, then check is budget is added and update AdjustRevNr to null (show with addition revision)
            await ekw.TenderBudget.Where(p => p.AdjustRevNr == request.Revision.RevisionNr && p.AdjustRevision.AdditionId == request.Revision.AdditionId && p.AdjustRevision.XmlProjectId == request.Revision.XmlProjectId && p.AdjustRevision.ProjectId == request.Revision.ProjectId).ExecuteUpdateAsync(q => q.SetProperty(p => p.AdjustRevNr, p => null), cancel).ConfigureAwait(false);

            // Delete the revision, after the tender budgets above are found through it
            await ekw.SoftDeleteAsync<Revision>(request.Revision.Id, cancel).ConfigureAwait(false);

            // Sync postnr to rebuild postnr schema and update SystemType for Udef postnrs
            var updated = await eky.Handle(new SyncPostNrSchema(request.Revision.ProjectId, null), cancel).ConfigureAwait(false);

            // ExecuteDeleteAsync and ExecuteUpdateAsync above write to the database at once; only
            // the tracked chapters and texts are written here, still inside the transaction.
            return await ekw.SaveChangesAsync().ConfigureAwait(false);
        }).ConfigureAwait(false);

        // Number of rows written by the final save; rows touched by the bulk deletes and updates
        // are not counted.
        return result;
    }
}
