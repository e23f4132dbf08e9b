/*
 * Saves an edited user-defined postnr chapter and then renumbers the positions that belong to it.
 * It detaches budget rows tied to the chapter's texts, tracks the chapter, updates the project's
 * postnr schema from it and saves. Only after that save, and inside the same transaction, does it
 * renumber positions for that chapter and re-sort the chapter tree. The result reports whether
 * anything was written, together with the duplicate-postnr count and postnrs returned by the
 * renumbering.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Command
{
    public record SaveChapter( PostnrChapter Chapter, Guid ProjectId, Guid? AdditionId, PostnrChapterTree ChapterTree ) : IRequest<SaveChapterResult>
    {
        public PostnrChapter Chapter { get; init; } = Chapter;
        public Guid ProjectId { get; init; } = ProjectId;
        public Guid? AdditionId { get; init; } = AdditionId;
        public PostnrChapterTree ChapterTree { get; init; } = ChapterTree;
    }

    /// <summary>
    /// Outcome returned to the caller; for a predefined chapter all three values stay at their
    /// defaults (false, 0, null).
    /// </summary>
    public class SaveChapterResult
    {
        public bool UpdateBudget { get; set; }
        public int SamePostnrCount { get; set; }
        public string PostNrs { get; set; }
    }

    public class SaveChapterHandler : IRequestHandler<SaveChapter, SaveChapterResult>
    {
        private IApplicationDbContext db;
        private ITextConverter textConverter;
        private IRequestHandler<GetPostNrSchema, PostNrSchema> getPostNrSchema;
        private IRequestHandler<SortChapters> sortChaptersHandler;
        private IRequestHandler<UpdatePostNrByChapters, UpdatePostNrByChaptersResult> updatePostnrHandler;

        public SaveChapterHandler(
            IApplicationDbContext db,
            ITextConverter textConverter,
            IRequestHandler<GetPostNrSchema, PostNrSchema> getPostNrSchema,
            IRequestHandler<SortChapters> sortChaptersHandler,
            IRequestHandler<UpdatePostNrByChapters, UpdatePostNrByChaptersResult> updatePostnrHandler )
        {
            this.db = db;
            this.textConverter = textConverter;
            this.getPostNrSchema = getPostNrSchema;
            this.sortChaptersHandler = sortChaptersHandler;
            this.updatePostnrHandler = updatePostnrHandler;
        }

        public Task<SaveChapterResult> Handle( SaveChapter request, CancellationToken cancel )
        {
            // Predefined chapters are never saved: an empty result comes back without opening a
            // transaction or touching the database.
            if ( request.Chapter.IsPredefined )
                return Task.FromResult(new SaveChapterResult());

            // NOTE: Using transactional context or it will not work in IIS
            return db.ExecuteInTransactionAsync( async () =>
            {
                // NOTE: One position can be in multiple chapters, but the application can only work with
                //       one chapter and its variants (subsequent chapters). Since all position[n] are in
                //       the first chapter, so we are excluding all n > 0 from the selected chapter.
                Guid? textId = request.Chapter.Texts?.FirstOrDefault( p => p.SequenceNr == 0 )?.Id;

                // This only takes effect when some text has SequenceNr 0. Budget rows whose id
                // matches one of the chapter's texts, except the chapter's own id, lose their
                // chapter link and are written by the same save as the chapter.
                await db.Budget
                    .Where( c => textId.HasValue && request.Chapter.Texts.Select( p => p.Id ).Contains( c.Id ) )
                    .Where( c => c.Id != request.Chapter.Id )
                    .ForEachAsync( p => p.PostnrChapterId = null, cancel )
                    .ConfigureAwait( false );

                // NOTE: Now set the current chapter.
                db.Track( request.Chapter );

                // The schema is loaded for the chapter's project and addition, and the same
                // instance is reused later for sorting.
                PostNrSchema schema = await getPostNrSchema
                    .Handle( new GetPostNrSchema( request.ProjectId, request.AdditionId ), cancel )
                    .ConfigureAwait( false );

                schema.Update( request.Chapter, textConverter );

                int result = await db.SaveChangesAsync( cancel ).ConfigureAwait( false );
                // UpdateBudget is true as soon as the save wrote at least one row; for example, 3
                // changed rows give true and 0 give false.
                SaveChapterResult response = new() { UpdateBudget = result > 0 };

                // Update budget and project positions with postnrs.
                UpdatePostNrByChaptersResult updatePostnrByChaptersResult =
                    await updatePostnrHandler.Handle( new UpdatePostNrByChapters( [request.Chapter.Id], request.ChapterTree ), cancel ).ConfigureAwait( false );

                response.SamePostnrCount = updatePostnrByChaptersResult.SamePostnrCount;
                response.PostNrs = updatePostnrByChaptersResult.PostNrs;

                // Sorting runs last, after positions have their new postnrs, using the request's
                // tree and the schema updated above.
                await sortChaptersHandler.Handle( new SortChapters( request.ChapterTree, schema ), cancel ).ConfigureAwait( false );

                return response;
            } );
        }
    }
}
