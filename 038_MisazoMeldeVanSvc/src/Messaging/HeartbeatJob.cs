/*
 * Quartz job that records heartbeats in the ServiceBusInfo table of a cron job's application
 * database. UpdateHeartbeatAsync builds a DbContext factory from the job and opens a context. It
 * then applies the caller's property setters to every ServiceBusInfo row in one set-based
 * ExecuteUpdate, without loading entities. Errors are logged and swallowed, so a failing database
 * does not make the caller throw.
 */
using System;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Query;
using Microsoft.Extensions.Logging;
using Quartz;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Extensions;

namespace Misazo.MeldeVan.Svc.Messaging;

[DisallowConcurrentExecution]
public partial class HeartbeatJob : IJob
{
    /// <summary>
    /// Static keys identify this job and its trigger in the Quartz scheduler, and the trigger
    /// shares the job's name and group.
    /// </summary>
    public static JobKey JobKey { get; } = new("HeartbeatJob", "Heartbeat");
    public static TriggerKey TriggerKey { get; } = new TriggerKey(JobKey.Name, JobKey.Group);

    private readonly ICronJobRepository _cronJobRepository;
    private readonly ILogger<HeartbeatJob> _logger;
    private readonly ILoggerFactory _loggerFactory;
    private readonly IDatabaseFacade _databaseFacade;

    public HeartbeatJob(
        ICronJobRepository cronJobRepository,
        ILogger<HeartbeatJob> logger,
        ILoggerFactory loggerFactory,
        IDatabaseFacade databaseFacade)
    {
        _cronJobRepository = cronJobRepository;
        _logger = logger;
        _loggerFactory = loggerFactory;
        _databaseFacade = databaseFacade;
    }

    private async Task UpdateHeartbeatAsync(CronJob job, Expression<Func<SetPropertyCalls<ServiceBusInfo>, SetPropertyCalls<ServiceBusInfo>>> setPropertyCalls, CancellationToken cancellationToken = default)
    {
        try
        {
            var factory = job.GetApplicationDbContextFactory(_loggerFactory, _databaseFacade);
            // The context is disposed when the method returns, after the update has finished.
            await using var dbContext = await factory.CreateDbContextAsync(cancellationToken).ConfigureAwait(false);

            await dbContext.ServiceBusInfo
                .ExecuteUpdateAsync(setPropertyCalls, cancellationToken)
                .ConfigureAwait(false);
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Could not update heartbeat");
        }
    }
}
