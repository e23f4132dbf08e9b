using MediatR;

using Microsoft.EntityFrameworkCore;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Command;

/// <summary>
/// Deletes a chapter.
/// </summary>
/// <param name="Chapter">The chapter to delete.</param>
/// <param name="ChapterTree">The chapter tree.</param>
public record DeleteChapter(PostnrChapter Chapter, PostnrChapterTree ChapterTree) : IRequest<DeleteChapterResult>;

/// <summary>
/// Handler for deleting a chapter.
/// </summary>
public class DeleteChapterHandler : IRequestHandler<DeleteChapter, DeleteChapterResult>
{
    private IApplicationDbContext _dbContext;
    private IRequestHandler<SortChapters> _sortChapters;
    private IRequestHandler<UpdatePostNrByChapters, UpdatePostNrByChaptersResult> _updatePostNrByChapters;
    private IRequestHandler<GetPostNrSchema, PostNrSchema> _getPostNrSchema;
    private IRequestHandler<DeleteBudgetRange> _deleteBudgetRangeHandler;

    /// <summary>
    /// Constructor for the DeleteChapterHandler that injects the required dependency.
    /// </summary>
    /// <param name="db">The Context to inject.</param>
    /// <param name="sortChapters">Sorts the chapter tree.</param>
    /// <param name="updatePostNrByChapters">The post nr by chapter updater.</param>
    /// <param name="getPostNrSchema">The post nr schema query.</param>
    /// <param name="deleteBudgetRangeHandler">Deletes a range of budgets.</param>
    public DeleteChapterHandler(
        IApplicationDbContext db,
        IRequestHandler<SortChapters> sortChapters,
        IRequestHandler<UpdatePostNrByChapters, UpdatePostNrByChaptersResult> updatePostNrByChapters,
        IRequestHandler<GetPostNrSchema, PostNrSchema> getPostNrSchema,
        IRequestHandler<DeleteBudgetRange> deleteBudgetRangeHandler)
    {
        _dbContext = db;
        _sortChapters = sortChapters;
        _updatePostNrByChapters = updatePostNrByChapters;
        _getPostNrSchema = getPostNrSchema;
        _deleteBudgetRangeHandler = deleteBudgetRangeHandler;
    }

    /// <summary>
    /// Returns DeleteChapterResult.NodeNotEmpty if the delete could not be completed
    /// because the particular chapter was not empty. (Blocked by budget records...)
    /// Returns DeleteChapterResult.DuplicatesNotAllowed if the delete could not be completed
    /// because the particular chapter has a sibling chapter with the same PostNr.
    /// Finally, it returns DeleteChapterResult.Success if the deletion was successful.
    /// </summary>
    /// <param name="request">The delete chapter request.</param>
    /// <param name="cancel">The flag that may be set to cancel this handler.</param>
    /// <return>The result of the chapter deletion.</return>
    public async Task<DeleteChapterResult> Handle(DeleteChapter request, CancellationToken cancel)
    {
        // Only priceable budget lines block the delete; lines that cannot be priced are removed
        // along with the chapter below.
        var isNotEmpty = await _dbContext.Budget
            .AnyAsync(p => p.PostnrChapterId == request.Chapter.Id && p.CanBePriced, cancellationToken: cancel).ConfigureAwait(false);

        if (isNotEmpty)
        {
            return DeleteChapterResult.NodeNotEmpty;
        }

        // Child ids are captured before TryDelete changes the tree, so their post numbers can
        // still be updated afterwards.
        var children = request.ChapterTree.GetAllChildren(request.Chapter.Id, false)
            .Select(c => c.Id).ToArray();

        // TryDelete changes only the in-memory tree; a failure here returns before any database
        // write.
        if (!request.ChapterTree.TryDelete(request.Chapter.Id))
        {
            return DeleteChapterResult.DuplicatesNotAllowed;
        }

        return await _dbContext.ExecuteInTransactionAsync(async () =>
        {

            // The level is kept so the remaining siblings on that level can be re-sorted after the
            // schema is refreshed.
            var level = request.Chapter.Level;

            // Recursively soft delete budgets
            var budgetIds = await _dbContext.Budget.Where(p => p.PostnrChapterId == request.Chapter.Id)
                .Select(p => p.Id)
                .ToArrayAsync(cancel)
                .ConfigureAwait(false);

            // Removes the remaining non-priceable budget lines under this chapter before the
            // chapter row itself is soft-deleted.
            await _deleteBudgetRangeHandler
                .Handle(new DeleteBudgetRange(budgetIds), cancel)
                .ConfigureAwait(false);

            // Soft delete chapter
            await _dbContext.SoftDeleteAsync<PostnrChapter>(p => p.Id == request.Chapter.Id, cancel).ConfigureAwait(false);

            // This runs after the deletes above, so it reflects whether any budget is left in this
            // project and addition.
            var hasBudgets = await _dbContext.Budget
                .AnyAsync(p => p.ProjectId == request.Chapter.ProjectId && p.AdditionId == request.Chapter.AdditionId, cancellationToken: cancel).ConfigureAwait(false);

            var schema = await _getPostNrSchema.Handle(new GetPostNrSchema(request.Chapter.ProjectId, request.Chapter.AdditionId), cancel).ConfigureAwait(false);

            // The schema's chapter levels are aligned to the tree after deletion, which may now
            // have fewer levels.
            schema.SyncChapterLevels(request.ChapterTree.GetLevelCount());

            // With no budgets left in the project and addition, both sequence numbers are switched
            // off.
            if (!hasBudgets)
            {
                schema.SequenceNr1.IsActive = false;

                schema.SequenceNr2.IsActive = false;
            }

            // The schema changes are serialised before tracking so that the saved row includes
            // them.
            schema.SaveToJson();

            _dbContext.Track(schema);

            await _dbContext.SaveChangesAsync(cancel).ConfigureAwait(false);

            // Sorting renumbers siblings only when the deleted chapter's level is still active in
            // the updated schema.
            if (schema.GetChapterLevel(level).IsActive)
            {
                await _sortChapters.Handle(new SortChapters(request.ChapterTree, schema, level), cancel)
                    .ConfigureAwait(false);
            }

            // Post numbers of the former children are recomputed from the modified tree inside the
            // same transaction.
            await _updatePostNrByChapters.Handle(new UpdatePostNrByChapters(children, request.ChapterTree), cancel).ConfigureAwait(false);

            return DeleteChapterResult.Success;
        }).ConfigureAwait(false);

    }

}
