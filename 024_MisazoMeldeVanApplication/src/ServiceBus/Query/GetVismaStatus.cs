/*
 * Classifies the Visma link from the Visma heartbeat stored in the single ServiceBusInfo row,
 * using the same five-minute window as the SmartDok check.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Data;
using Misazo.MeldeVan.Domain.Enums;

namespace Misazo.MeldeVan.Application.ServiceBus.Query;

public record GetVismaStatus: RequestOfType<ServiceStatus>;


public class GetVismaStatusHandler(IApplicationDbContext db) : RequestHandler<GetVismaStatus, ServiceStatus>
{
    public async Task<ServiceStatus> Handle(GetVismaStatus request, CancellationToken cancel)
    {
        // SingleAsync throws if the table holds no row or more than one, so this query expects
        // exactly one row.
        var status =
            await db.ServiceBusInfo.Select(c => new { c.VismaHeartbeat, ServerDateTime = DateTime.UtcNow })
                .SingleAsync(cancel)
                .ConfigureAwait(false);

        // The comparison is strict. A heartbeat exactly five minutes old already counts as
        // Offline.
        return status.VismaHeartbeat == null ?
            ServiceStatus.NA :
            status.VismaHeartbeat.Value.AddMinutes(5) > status.ServerDateTime ?
                ServiceStatus.Online :
                ServiceStatus.Offline;
    }
}
