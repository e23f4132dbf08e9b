/*
 * Starts a Rebus bus lazily and at most once: the first GetOrStartBusAsync call starts it, and
 * later calls return the same IBus. A one-slot semaphore plus a second null check inside it stop
 * concurrent first callers from starting two buses. Dispose releases the semaphore, the started
 * bus and the optional activator, and starting afterwards throws.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Rebus.Bus;
using Rebus.Config;

namespace Misazo.MeldeVan.Svc.Messaging;

public class BusStarter : IBusStarter
{
    private readonly Rebus.Config.IBusStarter _busStarter;
    private readonly IDisposable _activator;
    private readonly SemaphoreSlim _startSemaphore;

    private IBus _busInstance;
    private bool _isDisposed;

    public BusStarter(Rebus.Config.IBusStarter busStarter, IDisposable activator = null)
    {
        _busStarter = busStarter;
        _activator = activator;
        _startSemaphore = new SemaphoreSlim(1, 1);
    }

    public async Task<IBus> GetOrStartBusAsync(CancellationToken cancellationToken = default)
    {
        if (_isDisposed) throw new ObjectDisposedException(nameof(BusStarter));
        if (_busInstance is not null) return _busInstance;

        await _startSemaphore.WaitAsync(cancellationToken).ConfigureAwait(false);
        try
        {
            // Another caller may have started the bus while this one was waiting on the semaphore.
            if (_busInstance is not null) return _busInstance;

            // The token only cancels the wait to start; the started bus lives until Dispose.
            _busInstance = _busStarter.Start();
        }
        finally
        {
            _startSemaphore.Release();
        }

        return _busInstance;
    }

    public void Dispose()
    {
        if (_isDisposed)
            return;

        _isDisposed = true;
        _startSemaphore.Dispose();
        _busInstance?.Dispose();
        _activator?.Dispose();
    }
}
