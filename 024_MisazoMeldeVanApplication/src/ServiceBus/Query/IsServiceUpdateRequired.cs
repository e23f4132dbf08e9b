/*
 * Reads the DbVersionMismatch flag from the ServiceBusInfo table to decide whether an update is
 * pending.
 */
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Abstractions;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Data;

namespace Misazo.MeldeVan.Application.ServiceBus.Query;

/// <summary>
/// Checks if we are changing database and service implementations
/// </summary>
public record IsServiceUpdateRequired: RequestOfType<bool>;




public class IsServiceUpdateRequiredHandler(IApplicationDbContext db): RequestHandler<IsServiceUpdateRequired, bool>
{
    public Task<bool> Handle(IsServiceUpdateRequired request, CancellationToken cancel)
    {
        // Unlike the status queries, a missing row does not throw here. It yields false, the
        // default for bool.
        return db.ServiceBusInfo.Select(p=>p.DbVersionMismatch).FirstOrDefaultAsync(cancel);
    }
}
