/*
 * Builds the list of resources offered for a project: resources with no customer that are either
 * shared or tied to the requested project, minus predefined ones. Top-level resources that act as
 * parents of other loaded rows are dropped. Each remaining row gets its summed calculated quantity
 * from that project's base budgets.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.Resource.Query;

public class GetOfferResourcesHandler : IRequestHandler<GetOfferResources, List<Domain.Entities.Resource>>
{
	private IApplicationDbContext _db;
	public GetOfferResourcesHandler(IApplicationDbContext db)
	{
		_db = db;
	}
	public async Task<List<Domain.Entities.Resource>> Handle(GetOfferResources request, CancellationToken cancel)
	{
		var data = await _db.Resource
			.Where(p => (!p.ProjectId.HasValue || p.ProjectId == request.ProjectId) && !p.CustomerId.HasValue)
			.Where(Domain.Entities.Resource.NotPredefinedExpr)
			.ToListAsync(cancel)
			.ConfigureAwait(false);

		var parents = data.Select(c => c.ParentId).Distinct().ToHashSet();

		// A row is removed only if it has no parent and its Id appears as some loaded row's
		// ParentId. For example, group G (no parent) with child C loses G but keeps C.
		data.RemoveAll(p => !p.ParentId.HasValue && parents.Contains(p.Id));

		// Sums ResourceQuantity per resource across calculations whose budget belongs to the
		// project and has no AdditionId, then turns the result into a dictionary keyed by
		// ResourceId.
		var quantities = (await _db.Calculation
			.Where(p => p.Budget.ProjectId == request.ProjectId && !p.Budget.AdditionId.HasValue)
			.Select(c => new { c.ResourceId, c.ResourceQuantity })
			.GroupBy(p => p.ResourceId)
			.Select(p => new { p.Key, CalcQuantity = p.Sum(w => w.ResourceQuantity) })
			.ToListAsync(cancel).ConfigureAwait(false)).ToDictionary(p => p.Key, p => p.CalcQuantity);

		// Resources with no matching calculation keep whatever CalculatedQuantity they were loaded
		// with.
		data.ForEach(p =>
		{
			if (quantities.TryGetValue(p.Id, out var v))
				p.CalculatedQuantity = v;
		});

		return data;
	}
}
