/*
 * Creates chapters and budget posts for the selected work codes in one project and addition. It
 * loads the selected codes and, from their paths, the ancestor codes of the same standard. It
 * orders all of them by path and adds each as a chapter to the chapter tree. Each chapter the tree
 * accepts gets a budget row with default values and a plain-text plus RTF description. It then
 * sorts the tree, sets the budgets' chapter paths, saves chapters and budgets in one call, and
 * syncs the schema afterwards.
 */
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Application.Budget.Command;

public class AddAmaPostsHandler : BudgetBase, IRequestHandler<AddAmaPosts>
{
    private readonly IApplicationDbContext _db;
    /// <summary>
    /// The tree, schema and sync handlers are all called with the same project and addition ids.
    /// </summary>
    private readonly IRequestHandler<Query.GetChapterTree, PostnrChapterTree> _getChapterTreeHandler;
    private readonly IRequestHandler<Query.GetPostNrSchema, PostNrSchema> _getPostNrSchema;
    private readonly IRequestHandler<SyncPostNrSchema, bool> _syncPostNrSchema;
    private readonly ITextConverter _textConverter;

    public AddAmaPostsHandler(IApplicationDbContext db,
        IRequestHandler<Query.GetChapterTree, PostnrChapterTree> getChapterTreeHandler,
        IRequestHandler<Query.GetPostNrSchema, PostNrSchema> getPostNrSchema,
        IRequestHandler<SyncPostNrSchema, bool> syncPostNrSchema, ITextConverter textConverter)
    {
        _db = db;
        _getChapterTreeHandler = getChapterTreeHandler;
        _getPostNrSchema = getPostNrSchema;
        _syncPostNrSchema = syncPostNrSchema;
        _textConverter = textConverter;
    }

    /// <summary>
    ///     Stworzenie postów wybranej pozycji z NRM.
    /// </summary>
    public async Task Handle(AddAmaPosts request, CancellationToken cancel)
    {
        // A null or empty key list returns before any database read, so nothing is created.
        if (request.WorkCodeKeys == null || request.WorkCodeKeys.Length <= 0) return;

        var project = await _db.Project.Where(p => p.Id == request.ProjectId).FirstOrDefaultAsync(cancel).ConfigureAwait(false);
        var schema = await _getPostNrSchema.Handle(new Query.GetPostNrSchema(project.Id, request.AdditionId), cancel).ConfigureAwait(false);
        var tree = await _getChapterTreeHandler.Handle(new Query.GetChapterTree(project.Id, request.AdditionId), cancel).ConfigureAwait(false);

        // The custom types are indexed by tree level below, so index 0 is the root type.
        var types = default(PostnrType).GetCustomTypes();
        var budgets = new List<Domain.Entities.Budget>();
        var workcodes = await _db.WorkCode.Where(p => request.WorkCodeKeys.Contains(p.Id))
            .Select(p => new WorkCode {Code = p.Code, Name = p.Name, Path = p.Path, StandardId = p.StandardId})
            .ToListAsync(cancel).ConfigureAwait(false);
        // The standard of the first selected code is used to find the ancestor codes.
        var standardId = workcodes.First().StandardId;
        // For example, the path "/A/A1/" splits into "", "A", "A1" and ""; the empty parts are
        // dropped, leaving A and A1.
        var codes = workcodes.SelectMany(p => { return p.Path.Split('/'); })
            .Distinct().Where(p => !string.IsNullOrEmpty(p)).ToArray();
        // Pozycja ma całą drogę, ale to są same kody bez opisu, które należy uzupełnić w ścieżce
        workcodes.AddRange(await _db.WorkCode.Where(p => p.StandardId == standardId && codes.Contains(p.Code)).
            Select(p => new WorkCode {Code = p.Code, Name = p.Name, Path = p.Path}).ToListAsync(cancel).ConfigureAwait(false));
        // A parent path is a prefix of its children's paths, so "/A" sorts before "/A/A1" and
        // parents are handled first.
        workcodes = workcodes.OrderBy(p => p.Path).ToList();
        foreach (var workcode in workcodes)
        {
            // Code z WorkCode nie posiada nadrzędnych kodów
            var p = workcode.Path.Trim('/').Split('/');
            var c = p.Last();
            // For example, "/A/A1" trims and splits to [A, A1], so c is A1 and the level is 2. A
            // path of "/" trims to "", so c is empty and the level is 0.
            var level = string.IsNullOrEmpty(c) ? 0 : p.Length;
            var chapter = new PostnrChapter {Id = Guid.CreateVersion7(), Code = workcode.Code, Name = workcode.Name, ProjectId = project.Id, AdditionId = request.AdditionId, PostnrType = types[level]};
            // A budget row is made only when TryAddChild returns true.
            if (tree.TryAddChild(chapter, c))
            {
                Domain.Entities.Budget budget = new()
                {
                    Id = Guid.CreateVersion7(), PostNr = chapter.Code, PostnrChapterId = chapter.Id, ProjectId = project.Id, AdditionId = request.AdditionId,
                    // Domyślne wartości
                    VatRate = project.DefaultVatRate,
                    RoundingPrecision = 0, CanBePriced = true,
                    // Opis
                    DescriptionText = new()
                    {
                        Id = Guid.CreateVersion7(), Plain = chapter.Name,
                        Rtf = _textConverter.PlainToRtf(chapter.Name, "Arial", 12f, true)
                    }
                };
                // Version 7 GUIDs are time-ordered, so the string keeps the order in which the
                // posts were created.
                budget.PostId = budget.Id.ToString(); //  Zapisanie PostId, aby kolejność się zgadzała
                // The foreign key is set to the description created just above.
                budget.DescriptionTextId = budget.DescriptionText.Id;
                budgets.Add(budget);
            }
        }

        // The tree is sorted from level 0 before chapter paths are written into the budgets.
        tree.Sort(schema, 0);
        tree.SetChapterPath(budgets);
        _db.Track(tree.GetAllChapters());
        // The budget graph includes each DescriptionText, and it is saved together with the
        // chapters in the single SaveChanges below.
        _db.TrackGraph(budgets);
        await _db.SaveChangesAsync(cancel).ConfigureAwait(false);

        // Runs only after the save, so the schema sync sees the new chapters and budgets.
        await _syncPostNrSchema.Handle(new SyncPostNrSchema(project.Id, request.AdditionId) {CheckBudget = true, CheckChapters = true}, cancel).ConfigureAwait(false);
    }
}
