/*
 * Runs once, five seconds after start. It tries to take the lock named UpdateStandards and, only
 * if it gets it, adds missing standards and then updates installed ones through the mediator. When
 * the lock is not obtained, the work is skipped and is not retried in this process. Failures are
 * logged at debug level when the host is stopping and as a warning otherwise, and are never
 * rethrown.
 */
using MediatR;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Application.Standard.Command;

namespace Misazo.MeldeVan.Infrastructure.HostedServices;

public class UpdateStandards : BackgroundService
{
    private readonly ISender _mediator;
    private readonly ISingleSqlServerDistributedLockFactory _distributedLockFactory;
    private readonly ILogger _logger;

    public UpdateStandards(ISender mediator,
        ISingleSqlServerDistributedLockFactory distributedLockFactory, ILogger logger)
    {
        _mediator = mediator;
        _distributedLockFactory = distributedLockFactory;
        _logger = logger;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        try
        {
            await Task.Delay(TimeSpan.FromSeconds(5), stoppingToken).ConfigureAwait(false);

            var exclusiveLock = _distributedLockFactory.Create("UpdateStandards");
            // A null handle means the lock was not obtained. No timeout argument is passed, and
            // this single result decides the whole run.
            var handle = await exclusiveLock.TryAcquireAsync(cancellationToken: stoppingToken).ConfigureAwait(false);

            if (handle is not null)
            {
                // The handle is disposed, releasing the lock, when this block ends, so both
                // commands run while it is held. If AddMissingStandards throws,
                // UpdateInstalledStandards does not run.
                await using var _ = handle.ConfigureAwait(false);
                await _mediator.Send(new AddMissingStandards(), stoppingToken).ConfigureAwait(false);
                await _mediator.Send(new UpdateInstalledStandards(), stoppingToken).ConfigureAwait(false);
            }
        }
        catch (Exception) when (stoppingToken.IsCancellationRequested)
        {
            _logger.LogDebug("Execution cancelled");
        }
        catch (Exception e)
        {
            _logger.LogWarning(e, "Execution failed");
        }
    }
}
