/*
 * Runs one Visma synchronization per Quartz trigger. The job key name is parsed as a Guid to load
 * the cron job settings. A SQL Server distributed lock is taken on the job's own connection
 * string. If the lock is won, a telemetry event is recorded and VismaSync runs over the
 * application and Visma database contexts for the configured period.
 */
namespace Misazo.MeldeVan.Svc.Visma;

using Medallion.Threading;
using Microsoft.ApplicationInsights;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Quartz;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Extensions;
using Misazo.MeldeVan.Svc.Visma.Data;

/// <summary>
/// Quartz keeps two runs of the same job key from overlapping in this scheduler, and the
/// distributed lock below covers other processes.
/// </summary>
[DisallowConcurrentExecution]
public class VismaJob : IJob
{
  private readonly IVismaCronJobRepository _jobRepository;
  private readonly ILogger<VismaJob> _logger;
  private readonly ILoggerFactory _loggerFactory;
  private readonly TelemetryClient _telemetryClient;
  private readonly ISqlServerDistributedLockFactory _distributedLockFactory;
  private readonly IDatabaseFacade _databaseFacade;

  public VismaJob(
    IVismaCronJobRepository jobRepository,
    ILogger<VismaJob> logger,
    ILoggerFactory loggerFactory,
    TelemetryClient telemetryClient,
    ISqlServerDistributedLockFactory distributedLockFactory,
    IDatabaseFacade databaseFacade)
  {
    _jobRepository = jobRepository;
    _logger = logger;
    _loggerFactory = loggerFactory;
    _telemetryClient = telemetryClient;
    _distributedLockFactory = distributedLockFactory;
    _databaseFacade = databaseFacade;
  }

  public async Task Execute(IJobExecutionContext context)
  {
    await Task.Delay(TimeSpan.FromSeconds(0.3)).ConfigureAwait(false);
    try
    {
      if (context.CancellationToken.IsCancellationRequested)
      {
        return;
      }

      // Keys that are not Guids, and settings that are not found, end the run silently with
      // nothing logged.
      if (!Guid.TryParse(context.JobDetail.Key.Name, out Guid jobId))
      {
        return;
      }

      VismaCronJob? jobSettings = _jobRepository.FindById(jobId);
      if (jobSettings == null)
      {
        return;
      }

      if (string.IsNullOrEmpty(jobSettings.ConnectionString))
      {
        _logger.LogError($"Cron job (Id: {jobSettings.Id}) connection string is empty.");
        return;
      }

      // The lock name is fixed, so jobs whose connection strings point at the same database wait
      // on one another.
      IDistributedLock distributedVismaJob = _distributedLockFactory.Create("visma-sync", jobSettings.ConnectionString);
      // Called without a timeout, this returns null when the lock is already held, so that run is
      // skipped, not queued. The lock is released once the sync ends.
      await using IDistributedSynchronizationHandle? handle = await distributedVismaJob.TryAcquireAsync().ConfigureAwait(false);
      if (handle != null)
      {
        await SyncAsync(jobSettings, context.CancellationToken).ConfigureAwait(false);
      }
    }
    catch (Exception exception)
    {
      // Every failure reaches Quartz wrapped this way, including the missing Visma connection
      // string thrown by SyncAsync.
      throw new JobExecutionException(exception);
    }
  }

  private async Task SyncAsync(VismaCronJob jobSettings, CancellationToken cancelToken)
  {
    _logger.LogInformation("Execute VismaJob");
    if (string.IsNullOrEmpty(jobSettings.VismaConnectionString))
    {
      throw new Exception("VismaConnectionString is not specified");
    }

    Dictionary<string, string> telemetryProperties =
      await jobSettings.GetTelemetryPropertiesAsync(_loggerFactory, _databaseFacade).ConfigureAwait(false);

    // This is set after the shared properties, so any DataPeriod value they already held is
    // replaced.
    telemetryProperties["DataPeriod"] = jobSettings.Period.ToString();
    _telemetryClient.TrackEvent("EXECUTE_VISMA_JOB", telemetryProperties);

    IApplicationDbContextFactory meldeVanDbContextFactory = jobSettings.GetApplicationDbContextFactory(_loggerFactory, _databaseFacade);
    IDbContextFactory<VismaDbContext> vismaDbContextFactory = jobSettings.GetVismaDbContextFactory(_loggerFactory);

    var vismaSync = new VismaSync(meldeVanDbContextFactory, vismaDbContextFactory);
    await vismaSync.SyncAsync(jobSettings.Period, cancelToken).ConfigureAwait(false);
  }
}
