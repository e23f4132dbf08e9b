using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.TimeTracking.Command;

/// <summary>
/// Updates working unit cost from the <see cref="Worker.UnitSalary"/>
/// </summary>
/// <param name="Settings">The time registration settings.</param>
public record UpdateWorkerUnitCost(TimeRegistrationSettings Settings) : IRequest;

/// <summary>
/// Handles updates worker unit cost logic <see cref="Worker.UnitSalary"/>
/// </summary>
public class UpdateWorkerUnitCostHandler : IRequestHandler<UpdateWorkerUnitCost>
{
	private readonly IApplicationDbContext db;

	/// <summary>
	/// Initializes a new instance of the <see cref="UpdateWorkerUnitCostHandler"/> class.
	/// </summary>
	public UpdateWorkerUnitCostHandler(IApplicationDbContext db)
	{
		this.db = db;
	}

	/// <inheritdoc />
	public async Task Handle(UpdateWorkerUnitCost request, CancellationToken cancel)
	{
		// Fetch eligible workers asynchronously
		var workerList = await db.Worker
			.Where(c => c.UnitSalary > 0)
			.Include(p => p.WorkerAdditionalCost)
			.ToListAsync(cancel).ConfigureAwait(false);

		// Calculate the factor once
		var factor = 1.0m + 0.01m * (request.Settings.RegularCost + request.Settings.SocialIrregularCost);

		// Process the updates in memory
		foreach (var worker in workerList)
		{
			// Same formula as SaveWorkerHandler, e.g. salary 200, factor 1.25, extras 10 and 5
			// give 265.
			worker.UnitCost = worker.UnitSalary * factor + worker.WorkerAdditionalCost.Sum(p => p.CostAmount);
		}

		// Track entities and save changes in batch
		db.Track(workerList);
		// Workers with zero or negative salary are left out of the query and keep their stored
		// unit cost.
		await db.SaveChangesAsync(cancel).ConfigureAwait(false);
	}
}
