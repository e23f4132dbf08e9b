/*
 * Reports whether a SmartDok sync is running by briefly trying to take the named distributed lock
 * "smartDok-sync" and releasing it at once.
 */
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Application.Common.Data;

namespace Misazo.MeldeVan.Application.ServiceBus.Query;

public record IsSmartDokSyncInProgress: RequestOfType<bool>;


public class IsSmartDokSyncInProgressHandler(ISingleSqlServerDistributedLockFactory lockFactory)
     : RequestHandler<IsSmartDokSyncInProgress, bool>
{
    public async Task<bool> Handle(IsSmartDokSyncInProgress request, CancellationToken cancellationToken)
    {
        var lck = lockFactory.Create("smartDok-sync");

        var handle = await lck.TryAcquireAsync(cancellationToken: cancellationToken).ConfigureAwait(false);

        // A null handle means another holder owns the lock, so the code falls through to true.
        if (handle is not null)
        {
            // Disposing the handle here releases the lock before the method returns.
            await using (handle.ConfigureAwait(false))
            {
                return false;       // Lock is acquired so there is no other sync in progress
            }
        }

        return true;
    }
}
