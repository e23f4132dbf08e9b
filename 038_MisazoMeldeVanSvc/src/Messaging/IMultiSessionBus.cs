/*
 * Tracks bus starters by an identifier of type T; adding one takes a connection string and a
 * configuration delegate.
 */
using System;

namespace Misazo.MeldeVan.Svc.Messaging
{
    public interface IMultiSessionBus<T>
    {
        IBusStarter GetOrAddBusStarter(T identifier, string connectionString, Func<RebusEndpointConfiguration> busConfigurer);
        IBusStarter RemoveBusStarter(T identifier);
        void Stop();
        T[] GetBusIdentities();
    }
}
