/*
 * Works out the Ditio service status from the heartbeat timestamp in the single ServiceBusInfo row
 * by comparing it with the current UTC time.
 */
namespace Misazo.MeldeVan.Application.ServiceBus.Query;

using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Domain.Enums;
using MediatR;

using Microsoft.EntityFrameworkCore;

public record GetDitioStatus : IRequest<ServiceStatus>;

public class GetDitioStatusHandler : IRequestHandler<GetDitioStatus, ServiceStatus>
{
	private IApplicationDbContext db;

	public GetDitioStatusHandler(IApplicationDbContext db)
	{
		this.db = db;
	}

	public async Task<ServiceStatus> Handle(GetDitioStatus request, CancellationToken cancel)
	{
		// Projecting DateTime.UtcNow next to the heartbeat fetches both values in one query;
		// SingleAsync throws unless exactly one row exists.
		var result = await db.ServiceBusInfo
			.Select(c => new
			{
				c.DitioHeartbeat,
				ServerDateTime = DateTime.UtcNow,
			})
			.SingleAsync(cancel)
			.ConfigureAwait(false);

		// When no heartbeat has ever been recorded, the result is NotInstalled rather than
		// Stopped.
		if (result.DitioHeartbeat == null)
		{
			return ServiceStatus.NotInstalled;
		}

		// A heartbeat at 10:00 counts as Running until just before 10:05; from 10:05 on, the
		// comparison is strict and the result is Stopped.
		return result.DitioHeartbeat.Value.AddMinutes(5) > result.ServerDateTime ? ServiceStatus.Running : ServiceStatus.Stopped;
	}
}
