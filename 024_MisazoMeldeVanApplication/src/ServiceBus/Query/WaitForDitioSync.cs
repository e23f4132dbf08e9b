/*
 * Waits for pending Ditio syncs to finish by handing a WaitForMessageProcessing query to its
 * handler. The query pairs the SyncWithDitioArgs message type with the "ditio-sync" lock name.
 */
using MediatR;
using Misazo.MeldeVan.Messaging.EventTopics;

namespace Misazo.MeldeVan.Application.ServiceBus.Query;

public record WaitForDitioSync : IRequest;

public class WaitForDitioSyncHandler : IRequestHandler<WaitForDitioSync>
{
    private readonly IRequestHandler<WaitForMessageProcessing> _waitForProcessing;

    public WaitForDitioSyncHandler(IRequestHandler<WaitForMessageProcessing> waitForProcessing)
    {
        _waitForProcessing = waitForProcessing;
    }

    public Task Handle(WaitForDitioSync request, CancellationToken cancellationToken)
    {
        // The type is compared with the rbs2-msg-type header of queued rows.
        var query = new WaitForMessageProcessing(MessageType: typeof(SyncWithDitioArgs), LockName: "ditio-sync");

        return _waitForProcessing.Handle(query, cancellationToken);
    }
}
