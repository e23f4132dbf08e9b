/*
 * Adds one new budget post. Inside a single database transaction it builds the budget and, for
 * priced posts, may switch to the chapter of the selected row. It then passes the budget to the
 * save-new-budgets handler. Unpriced posts also get a description text taken from the chapter name
 * and are saved again. After the transaction commits, it counts the active budgets that share the
 * new post's number.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Domain.Interfaces;

namespace Misazo.MeldeVan.Application.Budget.Command;

/// <summary>
/// SamePostnrCount comes from the count query at the end of Handle.
/// </summary>
public record AddNewPostResult(Domain.Entities.Budget Budget, int SamePostnrCount);

public class AddNewPostHandler(IApplicationDbContext db, ITextConverter textConverter,
                               IRequestHandler<SaveNewBudgets> saveHandler)
    : IRequestHandler<AddNewPost, AddNewPostResult>
{
    private IApplicationDbContext Db { get; } = db;
    private ITextConverter TextConverter { get; } = textConverter;
    private IRequestHandler<SaveNewBudgets> SaveHandler { get; } = saveHandler;

    public async Task<AddNewPostResult> Handle(AddNewPost request, CancellationToken cancel)
    {
        // Declared outside the transaction lambda so the count query and the result can read it
        // after the transaction finishes.
        Domain.Entities.Budget? budget = null;
        await Db.ExecuteInTransactionAsync(async () =>
        {
            IReadonlyPostnrChapter? chapter = request.Chapter;
            budget = new Domain.Entities.Budget
            {
                Id = Guid.CreateVersion7(),
                ProjectId = request.Project.Id,
                AdditionId = request.AdditionId,
                VatRate = request.Project.DefaultVatRate,
                RoundingPrecision = 0,
                CanBePriced = request.PostType == ChapterPostType.WithOffer
            };
            budget.PostId = budget.Id.ToString();

            if (budget.CanBePriced)
            {
                // Queries the database only when the selected row names a chapter different from
                // the request's chapter; if no row matches, the request's chapter is kept.
                if (request.Selected?.PostnrChapterId != null && request.Selected.PostnrChapterId != chapter.Id)
                {
                    PostnrChapter? postnrChapter = await Db.PostnrChapter.Where(p =>
                            p.Id == request.Selected!.PostnrChapterId)
                        .FirstOrDefaultAsync(cancel).ConfigureAwait(false);
                    chapter = postnrChapter ?? chapter;
                }
            }

            await SaveHandler.Handle(
                new SaveNewBudgets(new[] { budget }, Selected: request.Selected, Chapter: chapter,
                    ProjectId: request.Project.Id, AdditionId: request.AdditionId), cancel).ConfigureAwait(false);

            // For unpriced posts this runs after the save handler, so the description text and
            // budget are tracked and saved as a second step within the same transaction.
            if (!budget.CanBePriced)
            {
                budget.DescriptionText = new Text
                {
                    Id = Guid.CreateVersion7(), Plain = chapter.Name,
                    Rtf = TextConverter.PlainToRtf(chapter.Name)
                };
                budget.DescriptionTextId = budget.DescriptionText.Id;
                Db.Track(budget.DescriptionText);
                Db.Track(budget);
                await Db.SaveChangesAsync(cancel).ConfigureAwait(false);
            }
        }).ConfigureAwait(false);

        // Only rows whose ExpiredRevNr is null count, matched on project, addition and the
        // budget's PostNr as it stands after the save.
        int count = await Db.Budget.CountAsync(p =>
            p.ProjectId == budget!.ProjectId && p.AdditionId == budget.AdditionId && p.ExpiredRevNr == null &&
            p.PostNr == budget.PostNr).ConfigureAwait(false);

        return new AddNewPostResult(budget!, count);
    }
}



/// <summary>
/// Request carrying work code ids, chapter, post type, project and optional addition, answered with
/// a string array.
/// </summary>
public record AddProcessPosts(Guid[] WorkCodeIds, IReadonlyPostnrChapter Chapter, ChapterPostType PostType,
                           Guid ProjectId, Guid? AdditionId) : IRequest<string[]>;
