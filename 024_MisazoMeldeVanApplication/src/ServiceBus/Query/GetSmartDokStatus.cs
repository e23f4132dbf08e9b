/*
 * Classifies the SmartDok link as Online, Offline or NA from the heartbeat held in the single
 * ServiceBusInfo row, compared with the current UTC time read in the same query.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Data;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.ServiceBus.Query;

public record GetSmartDokStatus: RequestOfType<ServiceStatus>;


public class GetSmartDokStatusHandler(IApplicationDbContext db) : RequestHandler<GetSmartDokStatus, ServiceStatus>
{
	public async Task<ServiceStatus> Handle(GetSmartDokStatus request, CancellationToken cancel)
	{
		var status = await 
			db.ServiceBusInfo
				.Select(c=>new{c.SmartDokHeartbeat, ServerDateTime = DateTime.UtcNow})
				.SingleAsync(cancel)
				.ConfigureAwait(false);

		// A heartbeat of 12:00 stays Online until just before 12:05. From 12:05 it is Offline, and
		// with no heartbeat it is NA.
		return status.SmartDokHeartbeat == null ?
					ServiceStatus.NA :
					status.SmartDokHeartbeat.Value.AddMinutes(5) > status.ServerDateTime ? ServiceStatus.Online : ServiceStatus.Offline;


	}
}
