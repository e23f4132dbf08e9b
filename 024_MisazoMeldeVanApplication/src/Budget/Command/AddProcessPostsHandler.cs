/*
 * Adds one budget post per selected work code to a project addition and returns the post numbers
 * that already existed. It loads the work codes, the addition's stored post numbers and the
 * project's default VAT rate once. Each new budget is then described and numbered using the
 * market-specific rules. Posts whose number is already stored are left out, and the schema sync
 * and save run in one transaction.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Budget.Query;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.Budget.Command;

public class AddProcessPostsHandler(
	IApplicationDbContext db,
	IProduct product,
	IRequestHandler<GetChapterTree, PostnrChapterTree> getChapterTreeHandler,
	IRequestHandler<SyncPostNrSchema, bool> syncPostNrSchema,
	IDescriptionServiceFactory descriptionServiceFactory)
	: BudgetBase, IRequestHandler<AddProcessPosts, string[]>
{
	public async Task<string[]> Handle(AddProcessPosts request, CancellationToken cancel)
	{
		List<Misazo.MeldeVan.Domain.Entities.Budget> changes = [];
		var existingPostNrs = new List<string>();
		// With no work code ids, nothing is read or saved and an empty array comes back.
		if (request.WorkCodeIds != null && request.WorkCodeIds.Length > 0)
		{
			// Ids that match no work code simply produce no post.
			var workCodes = await db.WorkCode.Where(p => request.WorkCodeIds.Contains(p.Id))
				.Include(p => p.Standard)
				.ToListAsync(cancel).ConfigureAwait(false);

			// The tree is only loaded for user-defined chapters and stays null otherwise; the
			// tree! uses below run only in that branch.
			var tree = !request.Chapter.IsPredefined ? await getChapterTreeHandler.Handle(new GetChapterTree(request.ProjectId, request.AdditionId), cancel).ConfigureAwait(false) : null;

			var allPostNrs = await db.Budget.Where(p => p.ProjectId == request.ProjectId && p.AdditionId == request.AdditionId)
				.Select(p => p.PostNr).ToListAsync(cancel).ConfigureAwait(false);
			// SingleAsync throws if the project does not exist.
			var vatRate = await db.Project.Where(c => c.Id == request.ProjectId).Select(c => c.DefaultVatRate).SingleAsync(cancel).ConfigureAwait(false);

			foreach (var wc in workCodes)
			{
				var budget = new Misazo.MeldeVan.Domain.Entities.Budget
				{
					Id = Guid.CreateVersion7(),
					ProjectId = request.ProjectId,
					AdditionId = request.AdditionId,
					VatRate = vatRate
				};
				budget.RoundingPrecision = 0;
				budget.PostId = budget.Id.ToString();
				// Only Payment posts can be priced.
				budget.CanBePriced = request.PostType == ChapterPostType.Payment;

				// The same service first fills the budget and later adds description text, but
				// only for budgets that are kept.
				var descriptionService = descriptionServiceFactory.Create(null, wc);
				descriptionService.PopulateBudget(budget);

				// User-defined chapters pass the chapter tree to the numbering; predefined ones
				// are numbered without it.
				if (!request.Chapter.IsPredefined)
				{
					budget.PostnrChapterId = request.Chapter.Id;
					budget.ChapterPath = request.Chapter.Path;

					if (product.Market == ProductMarket.Sweden)
						CalculatePostNrSwe(budget, tree!);
					else
						CalculatePostNr(budget, tree!);
				}
				else if (product.Market == ProductMarket.Sweden)
					CalculatePostNrSwe(budget);
				else
					CalculatePostNr(budget);

				// Matches are checked only against numbers stored before this call, not against
				// posts created earlier in this loop.
				if (allPostNrs.Contains(budget.PostNr))
					existingPostNrs.Add(budget.PostNr);
				else
				{
					changes.Add(budget);
					descriptionService.AddDescriptionText(budget);
				}
			}

			// The schema sync runs even when every post was a duplicate; HasSequenceNr2 is true if
			// any kept budget has a SequenceNr2.
			await db.ExecuteInTransactionAsync(async () =>
			{
				await syncPostNrSchema.Handle(new SyncPostNrSchema(request.ProjectId, request.AdditionId)
				{
					HasSequenceNr1 = true,
					HasSequenceNr2 = changes.Any(p => !string.IsNullOrEmpty(p.SequenceNr2))
				}, cancel).ConfigureAwait(false);

				// Description texts, budgets and their descriptions are saved together in one
				// SaveChangesAsync.
				db.Track(changes.Select(p => p.DescriptionText));
				db.Track(changes);
				db.Track(changes.SelectMany(p => p.BudgetDescription));
				await db.SaveChangesAsync(cancel).ConfigureAwait(false);
			}).ConfigureAwait(false);
		}

		return existingPostNrs.ToArray();
	}
}
