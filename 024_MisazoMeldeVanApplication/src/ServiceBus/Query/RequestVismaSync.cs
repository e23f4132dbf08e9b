/*
 * Queues a Visma sync. The handler first resolves the database Guid through the injected
 * GetDatabaseId handler, and then sends a SyncWithVismaArgs message stamped with it on the Rebus
 * bus.
 */
using MediatR;
using Rebus.Bus;
using Misazo.MeldeVan.Messaging.EventTopics;

namespace Misazo.MeldeVan.Application.ServiceBus.Query;

public record RequestVismaSync : IRequest;

public class RequestVismaSyncHandler : IRequestHandler<RequestVismaSync>
{
    private readonly IBus _bus;
    private readonly IRequestHandler<GetDatabaseId, Guid> _getDatabaseId;

    public RequestVismaSyncHandler(
        IBus bus,
        IRequestHandler<GetDatabaseId, Guid> getDatabaseId
    )
    {
        _bus = bus;
        _getDatabaseId = getDatabaseId;
    }

    public async Task Handle(RequestVismaSync request, CancellationToken cancellationToken)
    {
        // The id lookup must finish before the send, because the message carries this value.
        var databaseId = await _getDatabaseId.Handle(new GetDatabaseId(), cancellationToken).ConfigureAwait(false);

        await _bus.Send(new SyncWithVismaArgs { DatabaseId = databaseId }).ConfigureAwait(false);
    }
}
