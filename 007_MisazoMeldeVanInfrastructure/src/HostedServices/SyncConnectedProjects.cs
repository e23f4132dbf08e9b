/*
 * Keeps the current user's projects in step with the connected organization in the background.
 * ExecuteAsync waits 20 seconds and syncs once. After that it tries again every two minutes unless
 * the user has been idle for twenty minutes or more. TrySyncOnceAsync checks the database version
 * and contains failures, SyncProjectsAsync fetches the organization and runs the synchronizer, and
 * each project ID the synchronizer returns is published as a RefreshSyncConflictsArgs event.
 */
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Infrastructure.Connected;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Shared.Utilities;

namespace Misazo.MeldeVan.Infrastructure.HostedServices;

public class SyncConnectedProjects : BackgroundService
{
    private readonly IUser _user;
    private readonly ISender _mediator;
    private readonly IUserProjectsSynchronizer _projectsSynchronizer;
    private readonly IEventAggregator _events;
    private readonly ILogger _logger;
    private readonly ISqlServerInfo _serverInfo;
    private readonly IDatabaseFacade _databaseFacade;


    public SyncConnectedProjects(IUser user, ISender mediator,
        IUserProjectsSynchronizer projectsSynchronizer, IEventAggregator events, ILogger logger, ISqlServerInfo serverInfo, IDatabaseFacade databaseFacade)
    {
        _user = user;
        _mediator = mediator;
        _projectsSynchronizer = projectsSynchronizer;
        _events = events;
        _logger = logger;
        _serverInfo = serverInfo;
        _databaseFacade = databaseFacade;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        try
        {
            await Task.Delay(TimeSpan.FromSeconds(20), stoppingToken).ConfigureAwait(false);
            // This first sync after the delay skips the idle check, so it runs even if the user is
            // already idle.
            await TrySyncOnceAsync(stoppingToken).ConfigureAwait(false);

            using var timer = new PeriodicTimer(TimeSpan.FromSeconds(120));

            while (await timer.WaitForNextTickAsync(stoppingToken).ConfigureAwait(false))
            {
                if (IsIdle(TimeSpan.FromMinutes(20)))
                {
                    continue;
                }

                await TrySyncOnceAsync(stoppingToken).ConfigureAwait(false);
            }
        }
        catch (OperationCanceledException) when (stoppingToken.IsCancellationRequested)
        {
            _logger.LogDebug("Execution cancelled");
        }
        
    }

    /// <summary>
    /// Never throws. An invalid database version skips the sync, cancellation during stop is logged
    /// at debug level, and any other exception is logged as an error so the timer loop keeps
    /// running. After a cancellation here, the next WaitForNextTickAsync throws and the outer
    /// handler ends the loop.
    /// </summary>
    private async Task TrySyncOnceAsync(CancellationToken stoppingToken)
    {
        try
        {
            // A sync is only attempted against a database whose version HasValidDbVersionAsync
            // accepts; otherwise the tick does nothing.
            if (!await _databaseFacade.HasValidDbVersionAsync(_serverInfo.GetConnectionString()).ConfigureAwait(false))
            {
                return;
            }
            await SyncProjectsAsync(stoppingToken).ConfigureAwait(false);
        }
        catch (OperationCanceledException) when (stoppingToken.IsCancellationRequested)
        {
            _logger.LogDebug("Execution cancelled");
        }
        catch (Exception e)
        {
            _logger.LogError(e, "SyncConnectedProjects tick failed; will retry.");
        }
    }
    
    private async Task SyncProjectsAsync(CancellationToken stoppingToken)
    {
        var orgMeta = await _mediator.Send(new GetCurrentOrganization(), stoppingToken).ConfigureAwait(false);

        // Nothing is synced when the organization is not connected, or when stopping has begun
        // since the query returned.
        if (!orgMeta.Connected || stoppingToken.IsCancellationRequested)
        {
            return;
        }

        var newRemoteProjects = await _projectsSynchronizer.SyncUserProjectsAsync(orgMeta.OrganizationId, _user.Id, stoppingToken).ConfigureAwait(false);

        // One refresh event is published per project ID the synchronizer returns; an empty result
        // publishes nothing.
        foreach (var id in newRemoteProjects)
        {
            _events.Publish(new RefreshSyncConflictsArgs(id));
        }
    }
    
    /// <summary>
    /// Same rule as the idle check in BudgetChangeMonitorService: idle time from UserActivity at or
    /// above idleTime counts as idle, and a failure counts as active.
    /// </summary>
    private static bool IsIdle(TimeSpan idleTime)
    {
        try
        {
            return TimeSpan.FromMilliseconds(UserActivity.GetIdleTime()) >= idleTime;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
