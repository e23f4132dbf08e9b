/*
 * Saves an edited post number schema inside one database transaction and reports whether the
 * chapter tree had to be re-sorted. The handler first loads the stored schema for the same project
 * and addition, then walks the incoming active levels by index. A level whose type changed gets
 * its name reset, and a level whose numeric flag changed marks chapters for re-sorting, unless its
 * type is a sequence number type. After the schema is saved, a marked level makes the handler load
 * the chapter tree and pass it to SortChapters, and the result then reports true.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using MediatR;
using static Misazo.MeldeVan.Domain.Extensions.EnumExtensions;
#pragma warning disable CS1591

// ReSharper disable once CheckNamespace
namespace Misazo.MeldeVan.Application.Budget.Command;

public record SavePostNrSchema
    (PostNrSchema Schema) : IRequest<SavePostNrSchemaResult>;

public record SavePostNrSchemaResult
(
    bool ChapterTreeChanged
);

public class SavePostNrSchemaHandler(IApplicationDbContext db, IRequestHandler<GetChapterTree, PostnrChapterTree> getChapterTree, IRequestHandler<SortChapters> sortChapters, IRequestHandler<GetPostNrSchema, PostNrSchema> getPostNrSchema)
    : IRequestHandler<SavePostNrSchema, SavePostNrSchemaResult>
{
    public Task<SavePostNrSchemaResult> Handle(SavePostNrSchema request, CancellationToken cancel)
    {
        return db.ExecuteInTransactionAsync(async () =>
        {
            // The stored copy is read before the save, so each level can be compared with what is
            // in the database now.
            var editSchema = await getPostNrSchema.Handle(new GetPostNrSchema(request.Schema.ProjectId, request.Schema.AdditionId), cancel).ConfigureAwait(false);
            var updateChaptersLevel = 0;
            for (var i = 0; i < request.Schema.ActiveLevels.Length; i++)
            {
                // Incoming levels past the stored count are new and are not compared; stored
                // levels past the incoming count are never visited.
                if (editSchema.ActiveLevels.Length > i)
                {
                    if (request.Schema.ActiveLevels[i].PostnrType != editSchema.ActiveLevels[i].PostnrType)
                    {
                        // This overwrites any name sent with the level.
                        request.Schema.ActiveLevels[i].Name = request.Schema.ActiveLevels[i].PostnrType.GetName();
                    }
                    if (request.Schema.ActiveLevels[i].IsNumeric != editSchema.ActiveLevels[i].IsNumeric && !request.Schema.ActiveLevels[i].PostnrType.IsSequenceNrType())
                    {
                        // The value is 1-based so 0 means nothing changed, and the last match
                        // wins: changes at indexes 0 and 2 give 3.
                        updateChaptersLevel = i + 1;
                    }
                }
            }
            // This runs after the loop, so it sees the renamed levels.
            request.Schema.SaveToJson();
            db.Track(request.Schema);
            await db.SaveChangesAsync(cancel).ConfigureAwait(false);
            if (updateChaptersLevel > 0)
            {
                // The tree is read after the save, still inside the same transaction.
                var chapterTree = await getChapterTree.Handle(new GetChapterTree(request.Schema.ProjectId, request.Schema.AdditionId), cancel).ConfigureAwait(false);
                await sortChapters.Handle(new SortChapters(chapterTree, request.Schema, updateChaptersLevel), cancel).ConfigureAwait(false);
                return new SavePostNrSchemaResult(true);
            }
            return new SavePostNrSchemaResult(false);
        });
    }
}
