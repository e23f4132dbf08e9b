using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Application.Common.Data;

namespace Misazo.MeldeVan.Application.ServiceBus.Query;

/// <summary>
/// Checks if Visma Sync is in progress
/// </summary>
public record IsVismaSyncInProgress: RequestOfType<bool>;


public class IsVismaSyncInProgressHandler(ISingleSqlServerDistributedLockFactory lockFactory)
    : RequestHandler<IsVismaSyncInProgress, bool>
{
    public async Task<bool> Handle(IsVismaSyncInProgress request, CancellationToken cancellationToken)
    {
        // The name must match the lock the Visma sync job takes, or the probe reports a wrong
        // state.
        var lck = lockFactory.Create("visma-sync");

        // Getting a handle proves no sync holds the lock. A null handle means one does.
        var handle = await lck.TryAcquireAsync(cancellationToken: cancellationToken).ConfigureAwait(false);

        if (handle is not null)
        {
            // Releasing right away keeps a sync that starts next from being blocked.
            await using (handle.ConfigureAwait(false))
            {
                return false;       // Lock is acquired so there is no other sync in progress
            }
        }

        return true;
    }
}
