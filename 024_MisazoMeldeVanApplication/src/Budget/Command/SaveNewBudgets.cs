/*
 * Inserts new budget lines right after a selected line, or at the end of its level, and shifts the
 * numbers of the lines that follow. Numbering works at one of two levels: top-level lines use
 * SequenceNr1, and sub-lines use SequenceNr2 under the anchor's SequenceNr1. The handler loads
 * sibling lines of the same project, addition and chapter, and finds the last number up to the
 * anchor. It then numbers the new lines from there, renumbers the tail, recalculates postnrs per
 * market through the base class, and saves everything in one call.
 */
using System.Linq.Expressions;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Comparers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.Application.Budget.Command
{
    public record SaveNewBudgets(
        Domain.Entities.Budget[] Budgets,
        Domain.Entities.Budget Selected,
        IReadonlyPostnrChapter Chapter,
        Guid ProjectId,
        Guid? AdditionId
    ) : IRequest
    {
        public Domain.Entities.Budget[] Budgets { get; init; } = Budgets;
        public Domain.Entities.Budget Selected { get; init; } = Selected;
        public IReadonlyPostnrChapter Chapter { get; init; } = Chapter;
        public Guid ProjectId { get; init; } = ProjectId;
        public Guid? AdditionId { get; init; } = AdditionId;
    }

    public class SaveNewBudgetsHandler : BudgetBase, IRequestHandler<SaveNewBudgets>
    {
        private IApplicationDbContext db;
        private IProduct product;
        private IRequestHandler<GetChapterTree, PostnrChapterTree> chapterHandler;
        private IRequestHandler<SyncPostNrSchema, bool> syncPostNrSchema;

        public SaveNewBudgetsHandler(
            IApplicationDbContext db,
            IProduct product,
            IRequestHandler<GetChapterTree, PostnrChapterTree> chapterHandler,
            IRequestHandler<SyncPostNrSchema, bool> syncPostNrSchema )
        {
            this.db = db;
            this.product = product;
            this.chapterHandler = chapterHandler;
            this.syncPostNrSchema = syncPostNrSchema;
        }

        public async Task Handle( SaveNewBudgets request, CancellationToken cancel )
        {
            // A predefined chapter is treated like no chapter: chapterId stays null, no tree is
            // loaded (tree is passed as null to the postnr calculation), and new lines get no
            // chapter link.
            Guid? chapterId = request.Chapter != null && !request.Chapter.IsPredefined ? request.Chapter.Id : null;
            PostnrChapterTree tree = chapterId.HasValue
                ? await chapterHandler
                    .Handle( new GetChapterTree( request.ProjectId, request.AdditionId ), cancel )
                    .ConfigureAwait( false )
                : null;

            Expression<Func<Domain.Entities.Budget, bool>> predicate =
                PredicateBuilder.New<Domain.Entities.Budget>( p =>
                    p.ProjectId == request.ProjectId &&
                    p.AdditionId == request.AdditionId &&
                    p.PostnrChapterId == chapterId );

            Domain.Entities.Budget selected = request.Selected;

            // Inside a chapter the selection is kept only if the line can be priced, the chapter
            // has no XmlProjectId and the line belongs to that chapter. Otherwise it is dropped
            // and the new lines go after the last existing line.
            if ( chapterId != null && selected != null && !( selected.CanBePriced && string.IsNullOrEmpty( request.Chapter.XmlProjectId ) && selected.PostnrChapterId == chapterId ) )
                selected = null;

            if ( selected != null )
            {
                // A selected sub-line narrows the query to siblings sharing its SequenceNr1; a
                // selected top-level line narrows it to lines without SequenceNr2.
                string sequenceNr1 = selected.SequenceNr1;
                predicate = !string.IsNullOrEmpty( selected.SequenceNr2 )
                    ? PredicateBuilder.And( predicate, c => c.SequenceNr1 == sequenceNr1 )
                    : PredicateBuilder.And( predicate, c => string.IsNullOrEmpty( c.SequenceNr2 ) );
            }

            List<Domain.Entities.Budget> existing = await db.Budget
                .Where( predicate )
                .ToListAsync( cancel )
                .ConfigureAwait( false );
            existing.Sort( new SequenceNrComparer() );

            // Runs when at most one matching line exists, counted before the anchor-level filter
            // below.
            if ( existing.Count <= 1 )
            {
                // Synchronize postnr schema if manually adding the first budget item,
                // or deleting not-imported budget items, and the budget is empty.
                await syncPostNrSchema.Handle( new SyncPostNrSchema( request.ProjectId, request.AdditionId ) { HasSequenceNr1 = true }, cancel ).ConfigureAwait( false );
            }

            if ( selected == null && existing.Count > 0 )
            {
                // Without a usable selection, the last line in sort order becomes the anchor and
                // the list is cut to that line's level, so new lines are appended after it.
                selected = existing.Last();
                existing = !string.IsNullOrEmpty( selected.SequenceNr2 )
                    ? existing.Where( c => c.SequenceNr1 == selected.SequenceNr1 ).ToList()
                    : existing.Where( c => string.IsNullOrEmpty( c.SequenceNr2 ) ).ToList();
            }

            int pivot = 0;
            // append is true when the anchor is a sub-line, so numbering happens in SequenceNr2.
            bool append = !string.IsNullOrEmpty( selected?.SequenceNr2 );
            List<Domain.Entities.Budget> tail = null;

            foreach ( Domain.Entities.Budget budget in existing )
            {
                if ( tail != null )
                    tail.Add( budget );
                else if ( int.TryParse( append ? budget.SequenceNr2 : budget.SequenceNr1, out int nr ) )
                    pivot = nr;

                if ( budget.Id == selected?.Id )
                    tail = new List<Domain.Entities.Budget>();
            }

            foreach ( Domain.Entities.Budget budget in request.Budgets )
            {
                if ( chapterId != null )
                {
                    budget.PostnrChapterId = chapterId;
                    budget.ChapterPath = request.Chapter.Path;
                }
                else
                {
                    budget.PostnrChapterId = null;
                    budget.ChapterPath = null;
                }

                // Process lines, and inside a chapter non-priceable lines, keep the sequence
                // numbers they came with and do not advance pivot.
                if ( !budget.IsProcess )
                {
                    // can only update postNr on price positions
                    if ( chapterId == null || budget.CanBePriced )
                    {
                        pivot++;
                        if ( append )
                        {
                            // A sub-line insert keeps the anchor's SequenceNr1 and takes the next
                            // SequenceNr2; for example, anchor 4.2 yields 4.3 and 4.4.
                            budget.SequenceNr1 = selected.SequenceNr1;
                            budget.SequenceNr2 = pivot.ToString();
                        }
                        else
                        {
                            budget.SequenceNr1 = pivot.ToString();
                            budget.SequenceNr2 = null;
                        }
                    }
                }

                // Every new line, numbered or not, gets its postnr recalculated by the market's
                // rule.
                if ( product.Market == ProductMarket.Sweden )
                    CalculatePostNrSwe( budget, tree );
                else
                    CalculatePostNr( budget, tree );
            }

            if ( tail != null )
            {
                foreach ( Domain.Entities.Budget budget in tail )
                {
                    // Process lines and, inside a chapter, non-priceable lines are skipped without
                    // advancing pivot, matching how new lines are numbered.
                    if ( budget.IsProcess || ( chapterId != null && !budget.CanBePriced ) )
                        continue;

                    // Tail lines whose number at this level is not an integer keep that number and
                    // do not shift pivot.
                    if ( int.TryParse( append ? budget.SequenceNr2 : budget.SequenceNr1, out _ ) )
                    {
                        pivot++;

                        if ( append )
                            budget.SequenceNr2 = pivot.ToString();
                        else
                            budget.SequenceNr1 = pivot.ToString();

                        if ( product.Market == ProductMarket.Sweden )
                            CalculatePostNrSwe( budget, tree );
                        else
                            CalculatePostNr( budget, tree );
                    }
                }

                // NOTE: Track all filtered budget rows.
                db.Track( tail );
            }

            // NOTE: Track all new rows.
            db.Track( request.Budgets );

            // One save writes both the new lines and the renumbered tail.
            await db.SaveChangesAsync( cancel ).ConfigureAwait( false );
        }
    }
}
