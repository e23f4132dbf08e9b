using MediatR;
using Rebus.Bus;
using Misazo.MeldeVan.Application.Common.Data;
using Misazo.MeldeVan.Messaging.EventTopics;

namespace Misazo.MeldeVan.Application.ServiceBus.Query;
///  <summary>
///  We only need indication that sync is needed. Identity information such is user etc comes from context
///  </summary>
public record RequestDitioSync: Request;
/// <summary>
/// The message carries only the database id, and the receiver takes everything else from context.
/// </summary>
public class RequestDitioSyncHandler(IBus bus, IRequestHandler<GetDatabaseId, Guid> getDatabaseId): RequestHandler<RequestDitioSync>
{
    public async Task Handle(RequestDitioSync request, CancellationToken cancellationToken)
    {
        var id = await getDatabaseId.Handle(new GetDatabaseId() ,cancellationToken).ConfigureAwait(false);

        // Send routes the message to one configured destination rather than publishing it to
        // subscribers.
        await bus.Send(new SyncWithDitioArgs{DatabaseId = id}).ConfigureAwait(false);
    }
}
