/*
 * Queues a SmartDok sync for this database. The handler gets the database Guid from the injected
 * GetDatabaseId handler, then sends a SyncWithSmartDokArgs message carrying that Guid over the
 * Rebus bus.
 */
using MediatR;
using Rebus.Bus;
using Misazo.MeldeVan.Messaging.EventTopics;

namespace Misazo.MeldeVan.Application.ServiceBus.Query;

public record RequestSmartDokSync : IRequest;

public class RequestSmartDokSyncHandler : IRequestHandler<RequestSmartDokSync>
{
    private readonly IBus _bus;
    private readonly IRequestHandler<GetDatabaseId, Guid> _getDatabaseId;

    public RequestSmartDokSyncHandler(
        IBus bus,
        IRequestHandler<GetDatabaseId, Guid> getDatabaseId)
    {
        _bus = bus;
        _getDatabaseId = getDatabaseId;
    }

    public async Task Handle(RequestSmartDokSync request, CancellationToken cancellationToken)
    {
        // The GetDatabaseId handler is called directly, so it must be registered in the container
        // as IRequestHandler<GetDatabaseId, Guid>.
        var databaseId = await _getDatabaseId.Handle(new GetDatabaseId(), cancellationToken).ConfigureAwait(false);

        // The message is only handed to the bus; the sync itself is not awaited here.
        await _bus.Send(new SyncWithSmartDokArgs { DatabaseId = databaseId }).ConfigureAwait(false);
    }
}
