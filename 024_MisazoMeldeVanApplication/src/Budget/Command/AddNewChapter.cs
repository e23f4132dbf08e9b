using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Budget.Command;

/// <summary>
///     Stworzenie nowego rozdziału wywoływane z poziomu context menu budowanego z dostawcą NodeType
/// </summary>
/// <param name="Chapter">Null dla trybu z dodawaniem ścieżki z pliku lub modyfikacją pierwszego rozdziału</param>
public record AddNewChapter(Guid ProjectId, Guid? AdditionId, IReadonlyPostnrChapter Chapter, NodeType NodeType,
    string ChapterCode, string ChapterName, PostnrChapterTree ChapterTree) : IRequest<AddNewChapterResult>;

/// <summary>
/// Success is false and ErrorCode says why, unless the chapter was added; NewChapter is set only on
/// success.
/// </summary>
public class AddNewChapterResult
{
    public bool Success { get; init; }
    public AddNewChapterErrorCode ErrorCode { get; init; }
    public bool SchemaModified { get; init; }
    public PostnrChapter NewChapter { get; init; }
}

/// <summary>
///     Nowy rozdział może być dodawany na trzech poziomach drzewa:
///     - odsunięcie (odpowiednik 'STAWIANIE odsunięcia NIŻEJ' w programie Naboks)
///     - poziom w prawo (odpowiednik 'STAWIANIE poziomu W PRAWO' w programie Naboks)
///     - poziom w lewo (odpowiednik 'STAWIANIE poziomu W LEWO' w programie Naboks)
/// </summary>
public class AddNewChapterHandler : IRequestHandler<AddNewChapter, AddNewChapterResult>
{
    private readonly IApplicationDbContext _db;
    private readonly IRequestHandler<Query.GetPostNrSchema, PostNrSchema> _getPostNrSchema;
    private readonly IRequestHandler<SortChapters> _sortChapters;
    private readonly IRequestHandler<UpdatePostNrByChapters, UpdatePostNrByChaptersResult> _updatePostNrByChapters;

    public AddNewChapterHandler(IApplicationDbContext db, IRequestHandler<Query.GetPostNrSchema, PostNrSchema> getPostNrSchema,
        IRequestHandler<SortChapters> sortChapters, IRequestHandler<UpdatePostNrByChapters, UpdatePostNrByChaptersResult> updatePostNrByChapters)
    {
        _db = db;
        _getPostNrSchema = getPostNrSchema;
        _sortChapters = sortChapters;
        _updatePostNrByChapters = updatePostNrByChapters;
    }

    public async Task<AddNewChapterResult> Handle(AddNewChapter request, CancellationToken cancel)
    {
        // Sprawdzenie czy rozdział wskazany (w trybie EditChapter)
        if (request.Chapter == null) return new AddNewChapterResult {ErrorCode = AddNewChapterErrorCode.UnspecifiedChapter};
        // Sprawdzenie poziomu zagnieżdżenia (czy 8 poziomów docelowo)
        var check = request.ChapterTree.IsChapterAddingAllowed(request.Chapter, request.NodeType);
        // A null check or an unmapped error code gives a result with Success false and the default
        // ErrorCode.
        if (check is not {Allowed: true})
        {
            return check.ErrorCode switch
            {
                ChapterAddingValidationErrorCode.MaximumNumberOfLevelsExceeded => new AddNewChapterResult {ErrorCode = AddNewChapterErrorCode.MaximumNumberOfLevelsExceeded},
                ChapterAddingValidationErrorCode.ImportedChaptersDetected => new AddNewChapterResult {ErrorCode = AddNewChapterErrorCode.ImportedChaptersDetected},
                _ => new AddNewChapterResult()
            };
        }

        // Sprawdzenie pustych lub duplikujących kodów
        if (string.IsNullOrWhiteSpace(request.ChapterCode)) return new AddNewChapterResult {ErrorCode = AddNewChapterErrorCode.EmptyCode};
        if (string.IsNullOrWhiteSpace(request.ChapterName)) return new AddNewChapterResult {ErrorCode = AddNewChapterErrorCode.EmptyName};
        // Duplicates are checked against the position the new chapter will take, given by the
        // target chapter and NodeType.
        if (request.ChapterTree.IsCodeDuplicated(request.Chapter.Id, request.NodeType, request.ChapterCode))
            return new AddNewChapterResult {ErrorCode = AddNewChapterErrorCode.DuplicatedCode};

        // Validation, tree changes, schema save and renumbering run in one transaction, so an
        // error part way through leaves none of them saved.
        var result = await _db.ExecuteInTransactionAsync(async () =>
        {
            // Sprawdzenie czy kod dla nowego rozdziału przejdzie walidację
            var schema = await _getPostNrSchema.Handle(new Query.GetPostNrSchema(request.ProjectId, request.AdditionId), cancel).ConfigureAwait(false);
            // A child sits one level below the target chapter; a sibling or parent takes the
            // target's own level.
            var level = request.NodeType == NodeType.Child ? request.Chapter.Level + 1 : request.Chapter.Level;
            // A depth the stored schema lacks (an imported one holds only the file's levels) takes
            // the level a new schema has there; SyncChapterLevels below then adds it to the schema.
            var chapterLevel = schema.GetChapterLevel(level) ?? new PostNrLevel(PostNrSchema.ChapterLevelType);
            if (!chapterLevel.ValidateCode(request.ChapterCode))
                return new AddNewChapterResult {ErrorCode = AddNewChapterErrorCode.CodeDoesNotMatchLevelRequirements};

            // Stworzenie nowego rozdziału
            var newChapter = new PostnrChapter
            {
                Id = Guid.CreateVersion7(),
                Code = request.ChapterCode,
                Name = request.ChapterName,
                ProjectId = request.ProjectId,
                AdditionId = request.AdditionId,
                PostnrType = chapterLevel.PostnrType
            };
            // An unrecognised NodeType adds nothing to the tree but still goes on to sort and
            // returns success.
            switch (request.NodeType)
            {
                case NodeType.Child:
                    request.ChapterTree.AddChild(newChapter, request.Chapter.Id);
                    break;
                case NodeType.Sibling:
                    request.ChapterTree.AddSibling(newChapter, request.Chapter.Id);
                    break;
                case NodeType.Parent:
                    request.ChapterTree.AddParent(newChapter, request.Chapter.Id);
                    break;
            }
            // Sortowanie rozdziałów
            await _sortChapters.Handle(new SortChapters(request.ChapterTree, schema, level), cancel).ConfigureAwait(false);

            // Synchronizacja poziomów schematu z treść postów
            var schemaModified = schema.SyncChapterLevels(request.ChapterTree.GetLevelCount());
            // The schema is saved only when its level count changed, which SchemaModified passes
            // back to the caller.
            if (schemaModified)
            {
                schema.SaveToJson();
                _db.Track(schema);
                await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
            }
            // Rozdział typu Parent zmienia typy wszystkich dzieci, dlatego należy je przenumerować zgodnie z ich nowym typem.
            if (request.NodeType == NodeType.Parent)
            {
                // The new parent shifts its whole subtree down one level, so every descendant's
                // post number is rebuilt from its new type.
                var ids = request.ChapterTree.GetAllChildren(newChapter.Id, true).Select(c => c.Id).ToArray();
                await _updatePostNrByChapters.Handle(new UpdatePostNrByChapters(ids, request.ChapterTree), cancel).ConfigureAwait(false);
            }

            return new AddNewChapterResult {Success = true, SchemaModified = schemaModified, NewChapter = newChapter};
        }).ConfigureAwait(false);

        return result;
    }
}
