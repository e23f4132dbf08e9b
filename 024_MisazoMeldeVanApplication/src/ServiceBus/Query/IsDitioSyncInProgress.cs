using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Application.Common.Data;

namespace Misazo.MeldeVan.Application.ServiceBus.Query;

/// <summary>
/// Checks if Ditio Sync is in progress
/// </summary>
public record IsDitioSyncInProgress: RequestOfType<bool>;


public class IsDitioSyncInProgressHandler(ISingleSqlServerDistributedLockFactory lockFactory)
    : RequestHandler<IsDitioSyncInProgress, bool>
{
    public async Task<bool> Handle(IsDitioSyncInProgress request, CancellationToken cancellationToken)
    {
        // The lock name must match the one the sync job takes, or this probe never sees the job
        // running.
        var lck = lockFactory.Create("ditio-sync");

        // A null handle means another holder owns the lock, so a sync is running.
        var handle = await lck.TryAcquireAsync(cancellationToken: cancellationToken).ConfigureAwait(false);

        if (handle is not null)
        {
            // The probe's own hold is released at once, so it never blocks a sync that starts
            // next.
            await using (handle.ConfigureAwait(false))
            {
                return false;       // Lock is acquired so there is no other sync in progress
            }
        }

        return true;
    }
}
