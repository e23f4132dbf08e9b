/*
 * Quartz job that reconciles the running buses with the configured cron jobs. For each cron job
 * with a non-empty connection string, it resolves the database identity, ensures a bus keyed by
 * that identity exists for the string, and starts it. Buses whose identities no cron job claimed
 * in this run are removed and disposed. A failure for one cron job is logged and the rest
 * continue. Failures outside the loop reach Quartz as a JobExecutionException.
 */
using Microsoft.Extensions.Logging;
using Quartz;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Interfaces;

namespace Misazo.MeldeVan.Svc.Messaging;

[DisallowConcurrentExecution]
public class ServiceBusConfigurationJob : IJob
{
    public static JobKey JobKey { get; } = new("ServiceBusConfigurationJob", "ServiceBus");
    public static TriggerKey TriggerKey { get; } = new(JobKey.Name, JobKey.Group);

    private readonly ICronJobRepository _cronJobRepository;
    private readonly IDatabaseIdentifier _databaseIdentifier;
    private readonly ISqlSeverEndpointConfigurationFactory _endpointConfigurationFactory;
    private readonly ISqlServerMultiSessionBus _multiSessionBus;
    private readonly ILogger<ServiceBusConfigurationJob> _logger;

    public ServiceBusConfigurationJob(ICronJobRepository cronJobRepository, IDatabaseIdentifier databaseIdentifier,
        ISqlSeverEndpointConfigurationFactory endpointConfigurationFactory,
        ISqlServerMultiSessionBus multiSessionBus,
        ILogger<ServiceBusConfigurationJob> logger)
    {
        _cronJobRepository = cronJobRepository;
        _databaseIdentifier = databaseIdentifier;
        _endpointConfigurationFactory = endpointConfigurationFactory;
        _multiSessionBus = multiSessionBus;
        _logger = logger;
    }

    public async Task Execute(IJobExecutionContext context)
    {
        try
        {
            // Starts as the list of every known bus identity. Each identity matched below is
            // struck off, leaving only the stale ones.
            var unhandledIdentities = _multiSessionBus.GetBusIdentities().ToList();

            // Ensure that connectionstrings have service bus handler registered
            var cronJobs = _cronJobRepository.GetCronJobs();
            foreach (var cronJob in cronJobs)
            {
                try
                {
                    var connectionString = cronJob.ConnectionString;
                    if (string.IsNullOrEmpty(connectionString))
                    {
                        _logger.LogError($"Cron job (Id: {cronJob.Id}) connection string is empty.");
                        continue;
                    }

                    // Buses are keyed by database identity, not by connection string. Two
                    // connection strings that reach the same database therefore share one entry,
                    // and the later one replaces the earlier.
                    var databaseId = await GetDatabaseIdAsync(connectionString).ConfigureAwait(false);
                    await _multiSessionBus.GetOrAddBusStarter(databaseId, connectionString,
                            () => _endpointConfigurationFactory.Create(connectionString))
                        .GetOrStartBusAsync()
                        .ConfigureAwait(false);

                    // This line is reached only on success. If a cron job's bus fails to start,
                    // its identity stays in the list and the bus for that identity is removed
                    // below.
                    unhandledIdentities.Remove(databaseId);
                }
                catch (Exception ex)
                {
                    _logger.LogError(ex, "Failed to register the endpoint for the bus");
                }
            }

            // Cleanup after removed connectionstrings
            foreach (var unhandledIdentity in unhandledIdentities)
                _multiSessionBus.RemoveBusStarter(unhandledIdentity)?.Dispose();
        }
        catch (Exception ex)
        {
            throw new JobExecutionException(ex);
        }
    }

    private Task<Guid> GetDatabaseIdAsync(string connectionString)
    {
        return _databaseIdentifier.GetIdentityAsync(connectionString);
    }
}
