/*
 * Finds every worker with no Timework, Addition or Tender entries and soft-deletes those workers
 * along with their addresses, additional fee codes and additional costs inside one transaction
 * callback. It returns the ids it found.
 */
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Command;

public record DeleteUnusedWorkers() : IRequest<List<Guid>>;

public class DeleteUnusedWorkersHandler : IRequestHandler<DeleteUnusedWorkers, List<Guid>>
{
	private readonly IApplicationDbContext _db;

	public DeleteUnusedWorkersHandler(IApplicationDbContext db)
	{
		_db = db;
	}

	public async Task<List<Guid>> Handle(DeleteUnusedWorkers request, CancellationToken cancel)
	{
		var workerIds = await _db.Worker
			.Where(c => 
				!c.Timework.Any() &&
				!c.Addition.Any() &&
				!c.Tender.Any())
			.Select(c => c.Id)
			.ToListAsync(cancel)
			.ConfigureAwait(false);

		// When no worker qualifies, an empty list is returned and no transaction is opened.
		if (workerIds.Count == 0)
			return new List<Guid>();

		await _db.ExecuteInTransactionAsync(async () =>
		{
			// Dependent rows are soft-deleted before the Worker rows, and every filter matches on
			// the ids in workerIds.
			await _db.SoftDeleteAsync<WorkerAddress>(c => workerIds.Contains(c.WorkerId), cancel).ConfigureAwait(false);
			await _db.SoftDeleteAsync<WorkerAdditionalFeeCode>(c => workerIds.Contains(c.WorkerId), cancel).ConfigureAwait(false);
			await _db.SoftDeleteAsync<WorkerAdditionalCost>(c => workerIds.Contains(c.WorkerId), cancel).ConfigureAwait(false);
			await _db.SoftDeleteAsync<Worker>(c => workerIds.Contains(c.Id), cancel).ConfigureAwait(false);
		}).ConfigureAwait(false);

		return workerIds;
	}
}
