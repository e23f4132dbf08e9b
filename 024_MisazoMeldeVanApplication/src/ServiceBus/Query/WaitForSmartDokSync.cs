/*
 * Waits until queued SmartDok sync work is done. It passes the SyncWithSmartDokArgs type and the
 * "smartDok-sync" lock name to the WaitForMessageProcessing handler and returns that handler's
 * task.
 */
using MediatR;
using Misazo.MeldeVan.Messaging.EventTopics;

namespace Misazo.MeldeVan.Application.ServiceBus.Query;

public record WaitForSmartDokSync : IRequest;

public class WaitForSmartDokSyncHandler : IRequestHandler<WaitForSmartDokSync>
{
    private readonly IRequestHandler<WaitForMessageProcessing> _waitForProcessing;

    public WaitForSmartDokSyncHandler(IRequestHandler<WaitForMessageProcessing> waitForProcessing)
    {
        _waitForProcessing = waitForProcessing;
    }

    public Task Handle(WaitForSmartDokSync request, CancellationToken cancellationToken)
    {
        // The lock name is case-sensitive text and must stay as written here.
        var query = new WaitForMessageProcessing(
            MessageType: typeof(SyncWithSmartDokArgs),
            LockName: "smartDok-sync"
        );

        return _waitForProcessing.Handle(query, cancellationToken);
    }
}
