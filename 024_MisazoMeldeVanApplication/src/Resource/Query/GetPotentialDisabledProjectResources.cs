/*
 * Finds inactive parent resources that may be disabled for a project. Candidate parent ids come
 * from the ParentId of the supplied ExpCalculations and from the database parents of resources
 * referenced by the supplied Calculations. The result keeps only inactive parents that have no
 * child resource in the given project.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Query;

public record GetPotentialDisabledProjectResources(Guid ProjectId) : IRequest<List<Domain.Entities.Resource>>
{
	public List<ExperienceCalculation> ExpCalculations { get; init; }
	public List<Calculation> Calculations { get; init; }
}

public class GetPotentialDisabledProjectResourcesHandler :
	IRequestHandler<GetPotentialDisabledProjectResources, List<Domain.Entities.Resource>>
{
	private IApplicationDbContext _db;
	public GetPotentialDisabledProjectResourcesHandler(IApplicationDbContext db)
	{
		_db = db;
	}
	public async Task<List<Domain.Entities.Resource>> Handle(GetPotentialDisabledProjectResources request,
		CancellationToken cancel)
	{
		// Stays null while neither list supplies a parent id, which is what leads to the null
		// return.
		Guid[] gkeys = null;
		if (request.ExpCalculations is { Count: > 0 })
			gkeys = request.ExpCalculations.Where(p => p.ParentId.HasValue).Select(p => p.ParentId.Value).Distinct().ToArray();
		if (request.Calculations is { Count: > 0 })
		{
			var keys = request.Calculations.Select(p => p.ResourceId).Distinct().ToArray();
			// Only resources that have a parent contribute, so calculations on top-level resources
			// add no keys.
			var rkeys = await _db.Resource
				.Where(p => keys.Contains(p.Id) && p.ParentId.HasValue)
				.Select(p => p.ParentId.Value)
				.Distinct()
				.ToArrayAsync(cancel)
				.ConfigureAwait(false);
			gkeys = gkeys == null ? rkeys : gkeys.Union(rkeys).ToArray();
		}
		// When both lists are given, the parents of the calculation resources are combined with those from
		// ExpCalculations.
		if (gkeys is { Length: > 0 })
			return await _db.Resource
				.Where(p => gkeys.Contains(p.Id) && !p.IsActive &&
				            !p.InverseParent.Any(w => w.ProjectId == request.ProjectId))
				.ToListAsync(cancel)
				.ConfigureAwait(false);

		// Returns null rather than an empty list when no candidate parent ids were found.
		return null;
	}
}
