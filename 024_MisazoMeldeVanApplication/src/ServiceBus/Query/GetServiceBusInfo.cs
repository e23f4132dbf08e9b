using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Data;
using Misazo.MeldeVan.Domain.Entities;

namespace Misazo.MeldeVan.Application.ServiceBus.Query;

/// <summary>
/// This is used to communicate between services such as updater and service
/// </summary>
public record GetServiceBusInfo: RequestOfType<ServiceBusInfo>;



/// <summary>
/// Reads the single shared status row. SingleAsync throws when the table is empty or holds more
/// than one row, so exactly one row must exist.
/// </summary>
public class GetServiceBusInfoHandler(IApplicationDbContext db) : RequestHandler<GetServiceBusInfo, ServiceBusInfo>
{
    public Task<ServiceBusInfo> Handle(GetServiceBusInfo request, CancellationToken cancel) =>
        db.ServiceBusInfo.SingleAsync(cancel);
}
