/*
 * Returns a copy of a resource that is placed in the copied-from-tender group of the target
 * project, and creates that copy on the first request. The lookup key is the copy's name, built
 * from the source's customer name, project number, project name and the PostNr of the first
 * matching calculation's budget. A later call with the same source and project therefore finds the
 * saved copy and does not clone again.
 */
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Extensions;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Shared.Extensions;
using Resources=Misazo.MeldeVan.Domain.Properties.Resources;

namespace Misazo.MeldeVan.Application.Resource.Command;

public record GetOrCreateCopiedTenderResource(Guid ResourceId, Guid ProjectId)
	: IRequest<Domain.Entities.Resource>
{
}

public class GetOrCreateCopiedTenderResourceHandler : IRequestHandler<GetOrCreateCopiedTenderResource, Domain.Entities.Resource>
{
	private readonly IApplicationDbContext _db;

	public GetOrCreateCopiedTenderResourceHandler(IApplicationDbContext db)
	{
		_db = db;
	}

	public async Task<Domain.Entities.Resource> Handle(GetOrCreateCopiedTenderResource request, CancellationToken cancel)
	{
		// SingleAsync throws if no resource has this id. Customer and Project are included because
		// the name below reads from both.
		var sr = await _db.Resource.Where(p => p.Id == request.ResourceId)
			.Include(p => p.Customer)
			.Include(p => p.Project)
			.SingleAsync(cancel)
			.ConfigureAwait(false);

		var budget = await _db.Calculation.Where(p => p.ResourceId == request.ResourceId)
			.Select(p => p.Budget.PostNr)
			.FirstOrDefaultAsync(cancel)
			.ConfigureAwait(false);

		// When no calculation exists, budget is null and interpolates as empty, so the name ends
		// in a trailing space.
		var name = $"{sr.Customer.Name} {sr.Project.Number} {sr.Project.Name} {budget}";
		var tr = await _db.Resource.Where(p =>
				p.ProjectId == request.ProjectId &&
				p.ResourceGroupId == ResourceGroup.CopiedFromTenderGroupId &&
				p.Name == name)
			.FirstOrDefaultAsync(cancel)
			.ConfigureAwait(false);

		if (tr == null)
		{
			// The group row is tracked only if it is missing, and the single SaveChangesAsync
			// below stores it together with the clone.
			if (!await _db.ResourceGroup.AnyAsync(p => p.Id == ResourceGroup.CopiedFromTenderGroupId, cancel).ConfigureAwait(false))
			{
				_db.Track(new ResourceGroup
				{
					Id = ResourceGroup.CopiedFromTenderGroupId,
					Name = Resources.ResourceGroup_FromTender,
					IsActive = true,
				});
			}

			// The clone is marked added and gets a fresh version-7 id, so it is inserted as a new
			// row rather than updating the source.
			tr = sr.Clone();
			tr.MarkAsAdded();
			tr.Id = Guid.CreateVersion7();
			tr.LastUsedDate = null;
			tr.Name = name;
			// Navigations are cleared along with their keys, so the copy keeps no link to the
			// source's customer or project.
			tr.Customer = null;
			tr.Project = null;
			tr.ProjectId = request.ProjectId;
			tr.ShortName = null;
			tr.CustomerId = null;
			tr.LastUsedDate = DateTime.Now;
			tr.ResourceGroupId = ResourceGroup.CopiedFromTenderGroupId;
			_db.Track(tr);

			await _db.SaveChangesAsync(cancel).ConfigureAwait(false);
		}

		return tr;
	}
}
