/*
 * Waits for Visma syncs to finish by delegating to the WaitForMessageProcessing handler. It passes
 * the SyncWithVismaArgs message type and the "visma-sync" lock name, then returns the delegated
 * task.
 */
using MediatR;
using Misazo.MeldeVan.Messaging.EventTopics;

namespace Misazo.MeldeVan.Application.ServiceBus.Query;

public record WaitForVismaSync : IRequest;

public class WaitForVismaSyncHandler : IRequestHandler<WaitForVismaSync>
{
    private readonly IRequestHandler<WaitForMessageProcessing> _waitForProcessing;

    public WaitForVismaSyncHandler(IRequestHandler<WaitForMessageProcessing> waitForProcessing)
    {
        _waitForProcessing = waitForProcessing;
    }

    public Task Handle(WaitForVismaSync request, CancellationToken cancellationToken)
    {
        // Polling ends only when no SyncWithVismaArgs row remains queued.
        var query = new WaitForMessageProcessing(
            MessageType: typeof(SyncWithVismaArgs),
            LockName: "visma-sync"
        );

        return _waitForProcessing.Handle(query, cancellationToken);
    }
}
