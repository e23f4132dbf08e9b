/*
 * Copies a set of budget posts into the request's target project and addition, with every step run
 * through one `ExecuteInTransactionAsync` call. Each budget is first reset: it gets new flags,
 * locks and fixed cost and price, loses its revision links, and gets its own new copies of its
 * description and external note texts. Then one of two paths runs. If post numbers are not kept,
 * `SaveNewBudgets` places the budgets under the selected chapter. Otherwise the source chapter
 * chain is rebuilt in the target and the target post number schema is updated. Budget descriptions
 * and calculations are then copied, everything is saved once, and the target chapters are
 * re-sorted if any new chapter was created.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Resource.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Application.Budget.Command
{
    /// <summary>
    /// paste posts command handler
    /// </summary>
    public class PastePostsHandler : MediatR.IRequestHandler<PastePosts, PastePostsResult>
    {
        private IApplicationDbContext _db;
        /// <summary>
        /// Used only when post numbers are not kept from the source.
        /// </summary>
        private MediatR.IRequestHandler<SaveNewBudgets> _saveHandler;
        /// <summary>
        /// Called twice: once for the source project's tree when rebuilding chapters, and once for
        /// the target tree before sorting.
        /// </summary>
        private MediatR.IRequestHandler<Query.GetChapterTree, PostnrChapterTree> _chapterHandler;
        /// <summary>
        /// Called once per budget to rebuild its calculations in the target project.
        /// </summary>
        private MediatR.IRequestHandler<PasteCalculations, PasteCalculationsResult> _pasteCalculations;
        private MediatR.IRequestHandler<GetResourceTree, ResourceTree> _resourceTreeHandler;
        private MediatR.IRequestHandler<Query.GetPostNrSchema, PostNrSchema> _getPostNrSchema;
        /// <summary>
        /// Runs only after saving, and only when at least one chapter was created.
        /// </summary>
        private MediatR.IRequestHandler<SortChapters> _sortChaptersHandler;

        /// <summary>
        /// constructor
        /// </summary>
        public PastePostsHandler(IApplicationDbContext db, MediatR.IRequestHandler<SaveNewBudgets> saveHandler, MediatR.IRequestHandler<Query.GetChapterTree, PostnrChapterTree> chapterHandler, MediatR.IRequestHandler<PasteCalculations, PasteCalculationsResult> pasteCalculations, MediatR.IRequestHandler<GetResourceTree, ResourceTree> resourceTreeHandler, MediatR.IRequestHandler<Query.GetPostNrSchema, PostNrSchema> getPostNrSchema, MediatR.IRequestHandler<SortChapters> sortChaptersHandler)
        {
            _db = db;
            _saveHandler = saveHandler;
            _chapterHandler = chapterHandler;
            _pasteCalculations = pasteCalculations;
            _resourceTreeHandler = resourceTreeHandler;
            _getPostNrSchema = getPostNrSchema;
            _sortChaptersHandler = sortChaptersHandler;
        }

        /// <summary>
        /// Handle
        /// </summary>
        public async Task<PastePostsResult> Handle(PastePosts request, CancellationToken cancel)
        {
            PastePostsResult result = new();

            // An empty paste returns a default result without opening a transaction, so
            // `FocusBudgetId` stays unset.
            if (request.Budgets.Length == 0)
            {
                return result;
            }

            await _db.ExecuteInTransactionAsync(async () =>
            {
                foreach (Domain.Entities.Budget budget in request.Budgets)
                {
                    // The source ids are stored before being overwritten. The kept-post-number
                    // path reads `PrevProjectId` and `PrevAdditionId` from the first budget to
                    // load the source chapter tree and schema, so this order matters.
                    budget.PrevProjectId = budget.ProjectId;
                    budget.PrevAdditionId = budget.AdditionId;
                    budget.ProjectId = request.Project.Id;
                    budget.AdditionId = request.AdditionId;
                    // `PostId` is taken from the budget's own `Id`.
                    budget.PostId = budget.Id.ToString();
                    budget.IsMeasurementCompleted = false;
                    budget.IsInvoiced = false;
                    budget.IsPriceLocked = request.IsPriceLocked;
                    budget.IsCostLocked = request.IsCostLocked;
                    budget.FixedPostCost = Decimal.Zero;
                    budget.FixedPostPrice = Decimal.Zero;
                    budget.IsOptional = false;
                    budget.IsAlternative = false;
                    budget.AlternativeId = null;
                    budget.AddedRevNr = null;
                    budget.ExpiredRevNr = null;
                    budget.ParentId = null;
                    budget.XmlProjectId = null;

                    // The second sequence number is cleared unless post numbers are kept or the
                    // budget is a process post.
                    if (!request.KeepPostnrFromBudgetToAddition && !budget.IsProcess)
                    {
                        budget.SequenceNr2 = null;
                    }

                    // When a description text exists, a new `Text` with a fresh version-7 id and
                    // the same `Plain` and `Rtf` is created and tracked, so the pasted budget does
                    // not point at the source row. If the referenced row is not found, the id is
                    // cleared instead.
                    if (budget.DescriptionTextId != null)
                    {
                        Text? text = await _db.Text
                            .Where(p => p.Id == budget.DescriptionTextId).FirstOrDefaultAsync(cancel)
                            .ConfigureAwait(false);

                        if (text is not null)
                        {
                            budget.DescriptionTextId = (budget.DescriptionText =
                                new Text() { Id = Guid.CreateVersion7(), Plain = text.Plain, Rtf = text.Rtf })
                                .Id;
                            _db.Track(budget.DescriptionText);
                        }
                        else
                        {
                            budget.DescriptionTextId = null;
                        }
                    }
                    else
                    {
                        // With no id, the navigation is cleared as well, so nothing stale is saved
                        // with the budget.
                        budget.DescriptionText = null;
                    }

                    if (budget.ExternalNoteTextId != null)
                    {
                        Text? text = await _db.Text
                            .Where(p => p.Id == budget.ExternalNoteTextId).FirstOrDefaultAsync(cancel)
                            .ConfigureAwait(false);

                        if (text is not null)
                        {
                            budget.ExternalNoteTextId = (budget.ExternalNoteText =
                                new Text() { Id = Guid.CreateVersion7(), Plain = text.Plain, Rtf = text.Rtf })
                                .Id;
                            _db.Track(budget.ExternalNoteText);
                            // The flag follows the copied plain text, so a note that is null or
                            // empty gives false.
                            budget.HasExternalNotes = !String.IsNullOrEmpty(text.Plain);
                        }
                        else
                        {
                            budget.ExternalNoteTextId = null;
                            budget.HasExternalNotes = false;
                        }
                    }
                }

                bool sortChapters = false;

                if (!request.KeepPostnrFromBudgetToAddition)
                {
                    // The chapter comes from the selected item when there is one, otherwise from
                    // `SelectedChapterId`. If both are null, a null chapter is passed to
                    // `SaveNewBudgets`.
                    Guid? chapterId = request.Selected is not null ? request.Selected.PostnrChapterId : request.SelectedChapterId;
                    PostnrChapter? chapter = chapterId is null ? null :
                        await _db.PostnrChapter
                            .Where(p => p.Id == chapterId).FirstOrDefaultAsync(cancel)
                            .ConfigureAwait(false);

                    await _saveHandler.Handle(
                        new SaveNewBudgets(
                            request.Budgets,
                            request.Selected,
                            chapter,
                            request.Project.Id,
                            request.AdditionId),
                        cancel).ConfigureAwait(false);
                    // Focus goes to the first pasted budget.
                    result.FocusBudgetId = request.Budgets[0].Id;
                }
                else
                {
                    // we need chapter tree since selected chapter node is not present
                    Guid prevProjectId = request.Budgets[0].PrevProjectId;
                    // All budgets are treated as coming from the same project and addition as the
                    // first one.
                    Guid? prevAdditionId = request.Budgets[0].PrevAdditionId;
                    PostnrChapterTree prevTree = await _chapterHandler.Handle(
                        new Query.GetChapterTree(prevProjectId, prevAdditionId),
                        cancel).ConfigureAwait(false);
                    // we need post nr schema
                    PostNrSchema prevSchema = await _getPostNrSchema
                        .Handle(new Query.GetPostNrSchema(prevProjectId, prevAdditionId), cancel).ConfigureAwait(false);
                    // chapters for target project / addition
                    List<PostnrChapter> chapters = await _db.PostnrChapter
                        .Where(p => p.ProjectId == request.Project.Id && p.AdditionId == request.AdditionId)
                        .ToListAsync(cancel).ConfigureAwait(false);
                    // mark chapters as saved - we only save new chapters
                    chapters.AcceptChanges(false);
                    // target schema
                    PostNrSchema schema = await _getPostNrSchema.Handle(new Query.GetPostNrSchema(request.Project.Id, request.AdditionId), cancel).ConfigureAwait(false);
                    // create new budgets
                    List<Domain.Entities.Budget> newBudgets = new();

                    // create chapters from previous budgets
                    foreach (var budget in request.Budgets)
                    {
                        if (budget.PostnrChapterId is not null)
                        {
                            // Walks up from the budget's source chapter toward the root. Each
                            // ancestor that has no match in the target is cloned, and the walk
                            // stops at the first one that already exists. Example: the source has
                            // A > A.1 and the target already has A. A.1 is cloned, then A is
                            // found, linked through `PrevChapterId`, and the loop ends.
                            PostnrChapter? chap = prevTree.FindById(budget.PostnrChapterId.Value);

                            while (chap is not null)
                            {
                                // Chapters are matched on `Code` and `Path`, not `Id`, because ids
                                // differ between projects.
                                PostnrChapter? exitsing = chapters.FirstOrDefault(c => c.Code == chap.Code && c.Path == chap.Path);

                                if (exitsing is null)
                                {
                                    // Remembered so the target chapters are re-sorted after
                                    // saving.
                                    sortChapters = true;
                                    PostnrChapter newChapter = chap.Clone();
                                    // Level settings for the new chapter's level, read from the
                                    // target schema and from the source schema.
                                    PostNrLevel levelConfig = schema.GetChapterLevel(newChapter.Level);
                                    PostNrLevel prevLevelConfig = prevSchema.GetChapterLevel(newChapter.Level);

                                    newChapter.MarkAsAdded();
                                    newChapter.Id = Guid.CreateVersion7();
                                    // Records the source id so the lookup below can map the
                                    // budget's old chapter id to its new one.
                                    newChapter.PrevChapterId = chap.Id;
                                    // The budget's `ProjectId` and `AdditionId` were already
                                    // switched to the target in the first loop.
                                    newChapter.ProjectId = budget.ProjectId;
                                    newChapter.AdditionId = budget.AdditionId;
                                    newChapter.XmlProjectId = null;
                                    newChapter.AddedRevNr = null;

                                    // An active target level decides the chapter's post number
                                    // type. Otherwise the source level's settings are applied to
                                    // the target schema for that level.
                                    if (levelConfig.IsActive)
                                    {
                                        newChapter.PostnrType = levelConfig.PostnrType;
                                    }
                                    else
                                    {
                                        schema.ApplyLevel(newChapter.Level, prevLevelConfig, false);
                                    }

                                    chapters.Add(newChapter);
                                    chap = prevTree.GetParent(chap.Id);
                                }
                                else
                                {
                                    exitsing.PrevChapterId = chap.Id;
                                    chap = null;
                                }
                            }

                            // Finds the target chapter, new or existing, linked to the budget's
                            // source chapter. If none is found, the budget keeps its current
                            // `PostnrChapterId`.
                            var newId = chapters.FirstOrDefault(c => c.PrevChapterId == budget.PostnrChapterId);

                            if (newId is not null)
                            {
                                budget.PostnrChapterId = newId.Id;
                            }

                            // Both branches add the budget, so `newBudgets` holds every pasted
                            // budget in request order.
                            newBudgets.Add(budget);
                        }
                        else
                        {
                            newBudgets.Add(budget);
                        }
                    }

                    if (newBudgets.Count > 0)
                    {
                        result.FocusBudgetId = newBudgets[0].Id;

                        // Turns on a sequence number column in the target schema when any pasted
                        // budget carries a value for it.
                        if (newBudgets.Any(c => !String.IsNullOrEmpty(c.SequenceNr1)))
                        {
                            schema.SequenceNr1.IsActive = true;
                        }

                        if (newBudgets.Any(c => !String.IsNullOrEmpty(c.SequenceNr2)))
                        {
                            schema.SequenceNr2.IsActive = true;
                        }
                    }

                    // save schema
                    schema.SaveToJson();
                    // `SaveToJson` runs before tracking so the schema's changed settings are part
                    // of the save.
                    _db.Track(schema);
                    // save new chapters
                    _db.Track(chapters);
                    // The chapter list also holds the existing target chapters, which were marked
                    // unchanged after loading, so only clones and changed links are written.
                    _db.Track(newBudgets);
                }

                // copy budget descriptions
                foreach (var budget in request.Budgets)
                {
                    // add budget descriptions
                    List<BudgetDescription> descriptions = await _db.BudgetDescription
                        .Where(c => c.BudgetId == budget.PrevId)
                        .ToListAsync(cancel).ConfigureAwait(false);

                    // Description rows found by the budget's `PrevId` are re-added as new rows,
                    // with fresh ids, under the pasted budget.
                    foreach (BudgetDescription description in descriptions)
                    {
                        description.MarkAsAdded();
                        description.Id = Guid.CreateVersion7();
                        description.BudgetId = budget.Id;
                    }

                    _db.Track(descriptions);
                }

                // The target project's resource tree is loaded once and shared by every budget's
                // calculation paste.
                var tree = await _resourceTreeHandler.Handle(new GetResourceTree(request.Project.Id), cancel).ConfigureAwait(false);

                foreach (var budget in request.Budgets)
                {
                    // The original calculations are detached into a separate list, and the budget
                    // starts with an empty collection. `PasteCalculations` receives the originals
                    // through its request.
                    var calculations = budget.Calculation.ToList();
                    budget.Calculation = new List<Calculation>();

                    var pasteCalculationsResult = await _pasteCalculations.Handle(
                        new PasteCalculations(tree, budget, request.Project, calculations, null),
                        cancel).ConfigureAwait(false);

                    // `ReloadResourceBank` becomes true if any single budget's paste asks for it.
                    if (pasteCalculationsResult.ReloadResourceBank)
                    {
                        result.ReloadResourceBank = true;
                    }
                }

                // One save covers the budgets, texts, chapters, schema, descriptions and
                // calculations tracked above.
                await _db.SaveChangesAsync(cancel).ConfigureAwait(false);

                // The sort runs after saving, on the target project and addition's freshly loaded
                // tree and schema, so the inserted chapters are included.
                if (sortChapters)
                {
                    var prevTree = await _chapterHandler.Handle(
                        new Query.GetChapterTree(request.Project.Id, request.AdditionId),
                        cancel).ConfigureAwait(false);
                    var prevSchema = await _getPostNrSchema
                        .Handle(new Query.GetPostNrSchema(request.Project.Id, request.AdditionId), cancel).ConfigureAwait(false);
                    await _sortChaptersHandler.Handle(new SortChapters(prevTree, prevSchema, 0), cancel).ConfigureAwait(false);
                }
            }).ConfigureAwait(false);

            return result;
        }
    }
}
