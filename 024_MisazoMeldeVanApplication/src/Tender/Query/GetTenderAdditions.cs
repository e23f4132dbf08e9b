/*
 * Lists a project's additions sorted by name. An addition is kept if a tender of the project
 * references it, or if no other addition names it as parent.
 */
using MediatR;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;

namespace Misazo.MeldeVan.Application.Tender.Query;

using Misazo.MeldeVan.Domain.Entities;

public record GetTenderAdditions(Guid ProjectId) : IRequest<List<Addition>>;

public class GetTenderAdditionsHandler(IApplicationDbContext db) : IRequestHandler<GetTenderAdditions, List<Addition>>
{
	public async Task<List<Addition>> Handle(GetTenderAdditions request, CancellationToken cancel)
	{
		var additionsIds = await db.Tender.Where(c => c.ProjectId == request.ProjectId && c.AdditionId.HasValue)
				.Select(c => c.AdditionId.Value)
				.Distinct()
				.ToListAsync(cancel).ConfigureAwait(false);

		var additions = await db.Addition
				.Where(c => c.ProjectId == request.ProjectId)
				.OrderBy(c => c.Name)
				.ToListAsync(cancel).ConfigureAwait(false);

		// These are additions that have children. They are dropped unless a tender points at them.
		// For example, with parent P and child C and no tender link, only C remains.
		var parentIds = additions.Where(c => c.ParentId.HasValue).Select(c => c.ParentId).Distinct().ToHashSet();

		return additions.FindAll(p => additionsIds.Contains(p.Id) || !parentIds.Contains(p.Id));
	}
}
