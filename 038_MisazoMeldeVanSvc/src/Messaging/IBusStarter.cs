/*
 * Gives async access to a Rebus IBus; implementations are IDisposable, so their owner disposes
 * them.
 */
using Rebus.Bus;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Svc.Messaging
{
    public interface IBusStarter : IDisposable
    {
        Task<IBus> GetOrStartBusAsync(CancellationToken cancellationToken = default);
    }
}
