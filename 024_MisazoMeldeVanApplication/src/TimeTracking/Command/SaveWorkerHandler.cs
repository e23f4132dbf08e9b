/*
 * Saves a worker after refreshing the values derived from fields that changed. A changed zip looks
 * up its place through the cached zip code handler. A changed unit salary recomputes unit cost
 * from the time registration settings percentages plus the worker's additional costs. The worker
 * is then tracked and saved in one call.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Customer.Query;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Command;

public class SaveWorkerHandler : IRequestHandler<SaveWorker>
{
	private readonly IApplicationDbContext db;
    private readonly IRequestHandler<GetCachedZipCode, ZipCode?> _getCachedZipCodeHandler;

    public SaveWorkerHandler(IApplicationDbContext db,
        IRequestHandler<GetCachedZipCode, ZipCode?> getCachedZipCodeHandler)
    {
        this.db = db;
		_getCachedZipCodeHandler = getCachedZipCodeHandler;
    }

    public async Task Handle(SaveWorker request, CancellationToken cancel)
	{
		if (request.Worker != null)
		{
			if( request.Worker.IsModified(p => p.Zip))
			{
				var zipCode = await _getCachedZipCodeHandler.Handle(
					new GetCachedZipCode(request.Worker.Zip), cancel).ConfigureAwait(false);
				// An unknown zip yields null, which clears Place.
				request.Worker.Place = zipCode?.Place;
			}

			if (request.Worker.IsModified(c => c.UnitSalary))
			{
				var trs = await db.TimeRegistrationSettings
						.FirstOrDefaultAsync(cancel).ConfigureAwait(false);
				// Fetch the additional costs associated with the worker ID
				var additionalCosts = await db.WorkerAdditionalCost
					.Where(c => c.WorkerId == request.Worker.Id)  // Filter by Worker ID
					.ToListAsync(cancel).ConfigureAwait(false);

				// Example: salary 100, RegularCost 20, SocialIrregularCost 5 gives 100 × 1.25 =
				// 125, then the unscaled additional costs are added; with no settings row the
				// factor is 1.
				request.Worker.UnitCost = request.Worker.UnitSalary *
					(1.0m + 0.01m * (trs == null ? 0m : trs.RegularCost + trs.SocialIrregularCost));

				// If there are any additional costs, sum them and add to the unit cost
				if (additionalCosts != null && additionalCosts.Count > 0)
				{
					request.Worker.UnitCost += additionalCosts.Sum(p => p.CostAmount); // Summing the cost amounts
				}
			}

			db.Track(request.Worker);
			await db.SaveChangesAsync(cancel).ConfigureAwait(false);
		}
	}
}
