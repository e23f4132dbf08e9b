/*
 * Makes the stored recipients of one note on one budget post match the given users and the
 * project-leader flag. Rows for users no longer listed are removed, as is the leader row when the
 * flag is off. Users not yet present are added, and a leader row is added when the flag is on and
 * none exists.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Budget.Command;

public record SaveBudgetNoteRecipients(Guid NoteId, Guid BudgetId, Guid[] UserIds, bool Leader) : IRequest;

public class SaveBudgetNoteRecipientsHandler : IRequestHandler<SaveBudgetNoteRecipients> {
	private IApplicationDbContext db;

	public SaveBudgetNoteRecipientsHandler(IApplicationDbContext db) {
		this.db = db;
	}

	public async Task Handle(SaveBudgetNoteRecipients request, CancellationToken cancel) {
		// A null list counts as empty, so every user recipient of the note is removed.
		var userIds = request.UserIds ?? [];

		var exist = await db.BudgetNoteRecipient.Where(p => p.BudgetId == request.BudgetId && p.NoteId == request.NoteId).ToListAsync(cancel).ConfigureAwait(false);
		var deleteIds = exist.Where(p => (p.UserId.HasValue && !userIds.Contains(p.UserId.Value)) || (p.ToProjectLeader && !request.Leader)).Select(p => p.Id).ToArray();
		var addUserIds = userIds.Where(u => !exist.Any(p => p.UserId == u)).ToArray();


		if (deleteIds.Length > 0) {
			// This delete runs on the database at once, apart from the SaveChangesAsync below.
			await db.BudgetNoteRecipient.Where(p => deleteIds.Contains(p.Id)).ExecuteDeleteAsync(cancel).ConfigureAwait(false);
		}

		foreach (var userId in addUserIds) {
			db.Track(new BudgetNoteRecipient {
				Id = Guid.NewGuid(),
				NoteId = request.NoteId,
				BudgetId = request.BudgetId,
				UserId = userId
			});
		}

		if (request.Leader) {
			// Checks the rows loaded earlier; a leader row is deleted only when the flag is off,
			// so no second one is added.
			if (!exist.Any(p => p.ToProjectLeader)) {
				db.Track(new BudgetNoteRecipient {
					Id = Guid.NewGuid(),
					NoteId = request.NoteId,
					BudgetId = request.BudgetId,
					ToProjectLeader = true
				});
			}
		}


		await db.SaveChangesAsync(cancel).ConfigureAwait(false);
	}
}
