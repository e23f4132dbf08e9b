/*
 * Saves one budget post with its calculation and reports how many current posts share its post
 * number. Before saving, a changed post gets a default PostId and creator. Quantity, forecast
 * quantity and forecast percent are then brought back into line with each other, based on which of
 * them was edited. Both entities are saved in one transaction. Afterwards, if PostNr was edited,
 * the handler counts matching posts so the caller can detect duplicates.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Common.Extensions;

namespace Misazo.MeldeVan.Application.Budget.Command;

public class SaveBudgetHandler : IRequestHandler<SaveBudget, SaveBudgetResult> {
	private IApplicationDbContext db;
	private IUser user;

	public SaveBudgetHandler(IApplicationDbContext db, IUser user) {
		this.db = db;
		this.user = user;
	}

	public async Task<SaveBudgetResult> Handle(SaveBudget request, CancellationToken cancel) {
		// Read at the start because the conflict count at the end runs only when PostNr was edited
		// in this request.
		bool postIdHasChanged = request.Budget.IsModified(p => p.PostNr);

		// Only a post with changes gets a PostId defaulted to its Id text and a creator stamped
		// with the current user.
		if (!request.Budget.IsUnchanged()) {
			if (string.IsNullOrEmpty(request.Budget.PostId)) {
				request.Budget.PostId = request.Budget.Id.ToString();
			}

			var budget = request.Budget;
			var userId = budget.CreatedByUserId;
			if (!userId.HasValue) {
				userId = user.Id;
				budget.CreatedByUserId = userId;
			}
		}


		// Percent 100 keeps the forecast equal to the quantity.
		if (request.Budget.IsAdded() || request.Budget.IsModified(p => p.Quantity)) {
			if (request.Budget.PrognosedPercent == 100) {
				request.Budget.PrognosedQuantity = request.Budget.Quantity;
			}
			else {
				// A zero quantity or zero forecast falls back to 100 percent, a zero forecast (a new
				// post's) following the quantity; otherwise e.g. forecast 30 of quantity 120 gives 25.
				if (request.Budget.PrognosedQuantity == 0) request.Budget.PrognosedQuantity = request.Budget.Quantity;
				request.Budget.PrognosedPercent = (request.Budget.Quantity == 0 || request.Budget.PrognosedQuantity == 0) ? 100 : request.Budget.PrognosedQuantity / request.Budget.Quantity * 100;
			}
		}
		else if (request.Budget.IsModified(c => c.PrognosedPercent)) {
			// Editing only the percent rescales the forecast, e.g. quantity 200 at 25 percent
			// gives 50.
			request.Budget.PrognosedQuantity = (request.Budget.Quantity * request.Budget.PrognosedPercent) / 100;
		}
		else if (request.Budget.IsModified(c => c.PrognosedQuantity)) {
			// Editing only the forecast recomputes the percent, with 100 used when the quantity is
			// zero.
			request.Budget.PrognosedPercent = (request.Budget.Quantity == 0) ? 100 : request.Budget.PrognosedQuantity / request.Budget.Quantity * 100;
		}


		// Empty sequence numbers are stored as null, not as empty text.
		if (request.Budget.SequenceNr1 == String.Empty) request.Budget.SequenceNr1 = null;
		if (request.Budget.SequenceNr2 == String.Empty) request.Budget.SequenceNr2 = null;

		// The lines loaded with the post (recalculated with it) are saved with it.
		await db.ExecuteInTransactionAsync(async () => {
			db.Track(request.Budget);
			db.Track(request.Budget.Calculation);
			await db.SaveChangesAsync(cancel).ConfigureAwait(false);
		}).ConfigureAwait(false);

		int conflicts = 0;
		// Counts posts in the same project and addition that have no ExpiredRevNr and the same
		// PostNr; the saved post is counted too when it matches.
		if (postIdHasChanged) {
			conflicts = await db.Budget
				.CountAsync(p => p.ProjectId == request.Budget.ProjectId &&
				                 p.AdditionId == request.Budget.AdditionId &&
				                 !p.ExpiredRevNr.HasValue &&
				                 p.PostNr == request.Budget.PostNr).ConfigureAwait(false);
		}

		return new SaveBudgetResult(conflicts);
	}
}
