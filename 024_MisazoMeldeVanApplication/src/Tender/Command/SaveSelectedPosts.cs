/*
 * Saves a tender's post selection in one transaction. Posts to add are tracked and saved, with
 * their description RTF copied from the budget's description text. Posts to remove are passed to
 * the injected delete handler. An Empty tender becomes Manual when posts are added, and the result
 * reports whether budgets changed and how deletion went.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Tender.Command;

public class SaveSelectedPostsResult
{
    public bool TenderBudgetChanged { get; init; }

    public TenderBudgetDeletingResult DeletingResult { get; init; }
}

public record SaveSelectedPosts(System.Guid TenderId, List<TenderBudget> Posts) : IRequest<SaveSelectedPostsResult>;

public class SaveSelectedPostsHandler(IApplicationDbContext db, IRequestHandler<DeleteTenderBudgets, bool> deleteTenderBudgets) : 
    IRequestHandler<SaveSelectedPosts, SaveSelectedPostsResult>
{
    public async Task<SaveSelectedPostsResult> Handle(SaveSelectedPosts request, CancellationToken cancel)
    {
        // Deletions are posts where IsAdded is false and Selected is false; additions are posts
        // where IsAdded is true and Selected is true. Any other combination is ignored.
        var deletePosts = request.Posts.Where(c => !c.IsAdded() && !c.Selected).ToArray();
        var addedPosts = request.Posts.Where(c => c.IsAdded() && c.Selected).ToArray();

        // With nothing to add or delete, it returns before loading the tender or opening a
        // transaction.
        if (deletePosts.Length == 0 && addedPosts.Length == 0)
        {
            return new SaveSelectedPostsResult { TenderBudgetChanged = false, DeletingResult = TenderBudgetDeletingResult.None };
        }

        // SingleAsync throws if no tender has this id.
        var tender = await db.Tender
            .SingleAsync(c => c.Id == request.TenderId, cancel)
            .ConfigureAwait(false);

        return await db.ExecuteInTransactionAsync(async () =>
        {
            foreach (var post in addedPosts)
            {
                db.Track(post);
                // RTF is copied only when the budget has a description text id and the post has
                // its own DescriptionText; rtf is null if no matching text row exists.
                if (post.Budget?.DescriptionTextId != null && post.DescriptionText != null)
                {
                    var rtf = await db.Text
                        .Where(p => p.Id == post.Budget.DescriptionTextId)
                        .Select(p => p.Rtf)
                        .FirstOrDefaultAsync(cancel)
                        .ConfigureAwait(false);

                    post.DescriptionText.Rtf = rtf;
                }

                db.Track(post.DescriptionText);
            }

            if (addedPosts.Length != 0 && tender.TenderType == TenderType.Empty)
            {
                tender.TenderType = TenderType.Manual;
                db.Track(tender);
            }

            // Additions and the tender type change are saved before the delete handler runs.
            await db.SaveChangesAsync(cancel)
                .ConfigureAwait(false);

            var success = await deleteTenderBudgets
                .Handle(new DeleteTenderBudgets(tender, deletePosts), cancel)
                .ConfigureAwait(false);
            
            // A refused deletion still reports added posts as a change.
            if (!success)
            {
                return new SaveSelectedPostsResult
                {
                    TenderBudgetChanged = addedPosts.Length != 0,
                    DeletingResult = TenderBudgetDeletingResult.DeletingTenderBudgetNotAllowed
                };
            }
            
            // Example: two added and none deleted gives TenderBudgetChanged true and
            // DeletingResult None.
            return new SaveSelectedPostsResult
            {
                TenderBudgetChanged = (addedPosts.Length != 0 || deletePosts.Length != 0),
                DeletingResult = deletePosts.Length != 0 ? TenderBudgetDeletingResult.Success : TenderBudgetDeletingResult.None
            };

        }).ConfigureAwait(false);
    }
}
