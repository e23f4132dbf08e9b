/*
 * Checks once an hour whether the database at the configured connection string has a valid version
 * and, when it does not, publishes a NewInstallationDetectedArgs event. The event is published
 * again every hour for as long as the version stays invalid. A failure in a single check is logged
 * as a warning, and the loop carries on until the host stops.
 */
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;

namespace Misazo.MeldeVan.Infrastructure.HostedServices;

public class DetectNewerDbVersion : BackgroundService
{
    private readonly ISqlServerInfo _serverInfo;
    private readonly ILogger _logger;
    private readonly IEventAggregator _events;
    private readonly IDatabaseFacade _databaseFacade;

    public DetectNewerDbVersion(
        ISqlServerInfo serverInfo,
        ILogger logger,
        IEventAggregator events,
        IDatabaseFacade databaseFacade)
    {
        _serverInfo = serverInfo;
        _logger = logger;
        _events = events;
        _databaseFacade = databaseFacade;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        try
        {
            // PeriodicTimer first ticks after one full period, so the first check runs an hour
            // after start, not at startup.
            using var timer = new PeriodicTimer(TimeSpan.FromHours(1));

            while (await timer.WaitForNextTickAsync(stoppingToken).ConfigureAwait(false))
            {
                try
                {
                    if (!await _databaseFacade.HasValidDbVersionAsync(_serverInfo.GetConnectionString()).ConfigureAwait(false))
                    {
                        _events.Publish(new NewInstallationDetectedArgs());
                    }
                }
                catch (Exception e)
                {
                    _logger.LogWarning(e, "DetectNewerDbVersion tick failed; will retry.");
                }
            }
        }
        catch (OperationCanceledException) when (stoppingToken.IsCancellationRequested)
        {
            _logger.LogDebug("Execution cancelled");
        }
    }
}
