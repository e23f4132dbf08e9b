/*
 * Reads the database id stored in the single ServiceBusInfo row through a MediatR query, and the
 * request also exposes a fixed Key through ICacheable.
 */
namespace Misazo.MeldeVan.Application.ServiceBus.Query;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Interfaces;
using MediatR;

using Microsoft.EntityFrameworkCore;

public class GetDatabaseId : IRequest<Guid>, ICacheable
{
	public string Key => "GetDatabaseId";
}

public class GetDatabaseIdHandler : IRequestHandler<GetDatabaseId, Guid>
{
	private IApplicationDbContext db;

	public GetDatabaseIdHandler(IApplicationDbContext db)
	{
		this.db = db;
	}

	public Task<Guid> Handle(GetDatabaseId request, CancellationToken cancellationToken)
	{
		// SingleAsync throws unless exactly one ServiceBusInfo row exists, so an empty or
		// duplicated table fails the query instead of yielding a default Guid.
		return db.ServiceBusInfo.Select(c => c.DatabaseId).SingleAsync(cancellationToken);
	}
}
