/*
 * Keeps one lazily started bus per identifier in a concurrent dictionary, and each entry remembers
 * the connection string it was built for. GetOrAddBusStarter reuses the entry when the connection
 * string is unchanged, and disposes and rebuilds it when the string differs. RemoveBusStarter
 * hands the removed starter to the caller to dispose. Stop disposes all of them and empties the
 * map.
 */
using System;
using System.Collections.Concurrent;
using Rebus.Config;

namespace Misazo.MeldeVan.Svc.Messaging;

public class MultiSessionBus<T> : IMultiSessionBus<T>
{
    private readonly ConcurrentDictionary<T, BusEntry> _busStarters = new();

    public IBusStarter GetOrAddBusStarter(
        T identifier,
        string connectionString,
        Func<RebusEndpointConfiguration> busConfigurer)
    {
        ArgumentNullException.ThrowIfNull(identifier);
        ArgumentNullException.ThrowIfNull(connectionString);
        ArgumentNullException.ThrowIfNull(busConfigurer);

        var busEntry = _busStarters.AddOrUpdate(identifier,
            _ => CreateEntry(connectionString, busConfigurer),
            (_, existing) =>
            {
                // The comparison is ordinal, so any change in case or spacing counts as a new
                // connection string and rebuilds the bus.
                if (string.Equals(existing.ConnectionString, connectionString, StringComparison.Ordinal))
                    return existing;

                existing.BusStarter.Dispose();
                return CreateEntry(connectionString, busConfigurer);
            });

        return busEntry.BusStarter;
    }

    public IBusStarter RemoveBusStarter(T identifier)
    {
        ArgumentNullException.ThrowIfNull(identifier);

        _busStarters.TryRemove(identifier, out var entry);
        return entry?.BusStarter;
    }

    public void Stop()
    {
        foreach (var (_, (_, busStarter)) in _busStarters)
            busStarter.Dispose();
        _busStarters.Clear();
    }

    /// <summary>
    /// Returns a snapshot of the keys copied into a new array.
    /// </summary>
    public T[] GetBusIdentities() => [.. _busStarters.Keys];

    private static BusEntry CreateEntry(string connectionString, Func<RebusEndpointConfiguration> busConfigurer)
    {
        var config = busConfigurer.Invoke();
        var busStarter = config.Configurer.Create();
        return new BusEntry(connectionString, new BusStarter(busStarter, config.Activator));
    }

    private sealed record BusEntry(string ConnectionString, IBusStarter BusStarter);
}
