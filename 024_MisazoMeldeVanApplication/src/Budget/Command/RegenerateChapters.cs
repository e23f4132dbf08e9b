/*
 * Rebuilds post-number chapters for a project and optional addition from the dot-separated PostNr
 * of each budget. The request's chapter id picks the scope: every budget from an empty tree, only
 * budgets without a chapter, or the budgets under one chapter subtree. Each budget's PostNr
 * segments are walked into the tree, which reuses chapters with matching codes and creates the
 * missing ones. The budget is then linked to the deepest chapter. Replaced chapters are
 * soft-deleted and the changes saved in one transaction.
 */
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Custom;
using System.Linq.Expressions;
using Microsoft.EntityFrameworkCore;

namespace Misazo.MeldeVan.Application.Budget.Command;


public record RegenerateChapters(Guid ChapterId, Guid ProjectId, Guid? AdditionId) : IRequest;

public class RegenerateChaptersHandler : IRequestHandler<RegenerateChapters>
{
    private readonly IApplicationDbContext _db;
    private readonly IRequestHandler<GetChapterTree, PostnrChapterTree> _getChapterTreeHandler;
    private readonly IRequestHandler<GetPostNrSchema, PostNrSchema> _getPostNrSchema;

    public RegenerateChaptersHandler(
        IApplicationDbContext db,
        IRequestHandler<GetChapterTree, PostnrChapterTree> getChapterTreeHandler,
        IRequestHandler<GetPostNrSchema, PostNrSchema> getPostNrSchema)
    {
        _db = db;
        _getChapterTreeHandler = getChapterTreeHandler;
        _getPostNrSchema = getPostNrSchema;
    }

    public async Task Handle(RegenerateChapters request, CancellationToken cancel)
    {
        var schema = await _getPostNrSchema.Handle(new GetPostNrSchema(request.ProjectId, request.AdditionId), cancel).ConfigureAwait(false);
        // Without any active schema level there is nothing to map segments onto, so nothing is
        // changed.
        if (schema.ActiveLevels.Length == 0)
            return;

        Expression<Func<PostnrChapter, bool>> deleteChaptersPredicate = null;

        PostnrChapterTree tree;
        List<Domain.Entities.Budget> budgets;

        // Full rebuild: the tree starts empty and every chapter of the project and addition is
        // marked for deletion.
        if (request.ChapterId == PostnrChapter.AllPostsId)
        {
            budgets = await _db.Budget.Where(p => p.ProjectId == request.ProjectId && p.AdditionId == request.AdditionId).ToListAsync(cancel).ConfigureAwait(false);
            deleteChaptersPredicate = p => p.ProjectId == request.ProjectId && p.AdditionId == request.AdditionId;
            tree = new PostnrChapterTree();
        }
        else
        {
            tree = await _getChapterTreeHandler.Handle(new GetChapterTree(request.ProjectId, request.AdditionId), cancel).ConfigureAwait(false);

            // Unassigned budgets are attached to the existing tree, and no chapters are deleted.
            if (request.ChapterId == PostnrChapter.WithoutChapterId)
                budgets = await _db.Budget.Where(p => p.ProjectId == request.ProjectId && p.AdditionId == request.AdditionId && p.PostnrChapterId == null).ToListAsync(cancel).ConfigureAwait(false);
            else
            {
                var chapterKeys = tree.GetAllChildren(request.ChapterId, true).Select(p => p.Id).ToArray();
                // The subtree's chapters are removed from the in-memory tree and deleted by id, so
                // their budgets are re-homed into freshly built chapters. An unknown chapter id
                // yields no budgets, but sorting and saving still run.
                if (chapterKeys.Length != 0)
                {
                    budgets = await _db.Budget.Where(p => p.ProjectId == request.ProjectId && p.AdditionId == request.AdditionId && p.PostnrChapterId != null && chapterKeys.Contains(p.PostnrChapterId.Value)).ToListAsync(cancel).ConfigureAwait(false);
                    deleteChaptersPredicate = p => chapterKeys.Contains(p.Id);
                    tree.Remove(request.ChapterId);
                }
                else
                    budgets = new List<Domain.Entities.Budget>();
            }
        }

        foreach (var budget in budgets)
        {
            budget.SequenceNr1 = null;
            budget.SequenceNr2 = null;
            var levels = budget.PostNr.Split('.');

            var levelsToProcess = levels.Length;
            Guid? parentId = null;

            // Process budgets still use up the trailing segment, but their sequence numbers stay
            // null.
            if (schema.SequenceNr2.IsActive && (levelsToProcess > 1) && budget.CanBePriced)
            {
                if (!budget.IsProcess)
                    budget.SequenceNr2 = levels[levelsToProcess - 1];

                levelsToProcess--;
            }

            if (schema.SequenceNr1.IsActive && (levelsToProcess > 0) && budget.CanBePriced)
            {
                if (!budget.IsProcess)
                    budget.SequenceNr1 = levels[levelsToProcess - 1];

                levelsToProcess--;
            }

            // Segment i maps to schema chapter level i + 1. If that level is inactive, the whole
            // command fails before anything is saved.
            for (var i = 0; i < levelsToProcess; i++)
            {
                var code = levels[i];
                var level = schema.GetChapterLevel(i + 1);
                if (!level.IsActive)
                    throw new Exception("Level not match PostNr.");

                // Matching is by code among the current parent's children, so equal codes under
                // different parents stay separate chapters.
                var chapter = tree.GetChildren(parentId).FirstOrDefault(p => p.Code == code);
                if (chapter == null)
                {
                    chapter = new PostnrChapter()
                    {
                        Id = Guid.CreateVersion7(),
                        Name = code,
                        Code = code,
                        ProjectId = request.ProjectId,
                        AdditionId = request.AdditionId,
                        PostnrType = level.PostnrType
                    };

                    tree.AddChild(chapter, parentId);
                };

                parentId = chapter.Id;
            }

            // If no segments remain for chapters, parentId is still null and the budget ends with
            // no chapter.
            budget.PostnrChapterId = parentId;
        }

        tree.Sort(schema, 0);
        tree.SetChapterPath(budgets);


        _db.Track(tree.GetAllChapters());
        _db.Track(budgets);

        await _db.ExecuteInTransactionAsync(async () =>
        {
            // The deletion runs before SaveChangesAsync and in the same transaction, so it is
            // applied before the rebuilt chapters are written and both commit together.
            if (deleteChaptersPredicate != null)
                await _db.SoftDeleteAsync(deleteChaptersPredicate, cancel).ConfigureAwait(false);
            await _db.SaveChangesAsync(cancel).ConfigureAwait(false);

        }).ConfigureAwait(false);
    }
}
