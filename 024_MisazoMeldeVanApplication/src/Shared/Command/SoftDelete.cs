/*
 * Soft-deletes an entity by setting its IsDeleted flag and saving, instead of removing the row.
 */
namespace Misazo.MeldeVan.Application.Shared.Command;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Common.Interfaces;
using Misazo.MeldeVan.Domain.Interfaces;
using MediatR;

public record SoftDelete(IEntity Entity) : IRequest<int>;

public class SoftDeleteHandler : IRequestHandler<SoftDelete, int>
{
	private IApplicationDbContext db;

	public SoftDeleteHandler(IApplicationDbContext db)
	{
		this.db = db;
	}

	public Task<int> Handle(SoftDelete request, CancellationToken cancellationToken)
	{
		request.Entity.IsDeleted = true;

		// Entities that do not implement IObjectWithChangeTracker skip Track, but SaveChangesAsync
		// still runs and its count is returned.
		if(request.Entity is IObjectWithChangeTracker trackable)
		{
			db.Track(trackable);
		}

		return db.SaveChangesAsync(cancellationToken);
	}
}
