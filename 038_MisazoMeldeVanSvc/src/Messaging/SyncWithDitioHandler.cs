/*
 * Reacts to a SyncWithDitioArgs message from Rebus by starting an immediate run of the scheduled
 * Quartz job whose database matches the message. Jobs come from the Ditio job repository, and each
 * job's connection string is resolved to a database identity and compared with the message's
 * DatabaseId.
 */
using Microsoft.Extensions.Logging;
using Quartz;
using Rebus.Handlers;
using System.Diagnostics.CodeAnalysis;
using Misazo.MeldeVan.Messaging.EventTopics;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Interfaces;

namespace Misazo.MeldeVan.Svc.Messaging;

[SuppressMessage("Design", "RCS1046:Asynchronous method name should end with 'Async'.", Justification = "The method name is matching the expected interface. Changing name will result in incorrect behavior.")]
public class SyncWithDitioHandler : IHandleMessages<SyncWithDitioArgs>
{
    private readonly IDitioCronJobRepository _jobRepository;
    private readonly ILogger<SyncWithDitioHandler> _logger;
    private readonly IDatabaseIdentifier _databaseIdentifier;
    private readonly ISchedulerFactory _schedulerFactory;

    public SyncWithDitioHandler(
        IDitioCronJobRepository jobRepository,
        ILogger<SyncWithDitioHandler> logger,
        IDatabaseIdentifier databaseIdentifier,
        ISchedulerFactory schedulerFactory)
    {
        _jobRepository = jobRepository;
        _logger = logger;
        _databaseIdentifier = databaseIdentifier;
        _schedulerFactory = schedulerFactory;
    }

    public async Task Handle(SyncWithDitioArgs message)
    {
        var jobs = _jobRepository.All();
        foreach (var job in jobs)
        {
            try
            {
                var identity = await _databaseIdentifier.GetIdentityAsync(job.ConnectionString).ConfigureAwait(false);
                if (message.DatabaseId == identity)
                {
                    var scheduler = await _schedulerFactory.GetScheduler().ConfigureAwait(false);
                    if (await scheduler.CheckExists(job.JobKey).ConfigureAwait(false))
                    {
                        await scheduler.TriggerJob(job.JobKey).ConfigureAwait(false);
                    }
                    // The loop stops after the first match even when the job key is not registered
                    // with the scheduler, so later jobs for the same database are never triggered.
                    break;
                }
            }
            catch (Exception e)
            {
                // An error for one job is logged and the loop moves on. If the failure came after
                // the match, the break is skipped and later jobs are still checked.
                _logger.LogError(e, "Can't sync with ditio");
            }
        }
    }
}
