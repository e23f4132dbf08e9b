/*
 * Quartz job that syncs data from the Ditio API for one configured cron job. Execute parses the
 * job id from the Quartz job key name and loads that job's settings. It then tries to take a SQL
 * Server distributed lock named "ditio-sync" on the job's connection string, so only one run per
 * database syncs at a time, and a run that cannot get the lock does nothing. SyncAsync checks the
 * credentials and builds a DitioApi whose calls carry a token from DitioAuthProvider. It records a
 * telemetry event, runs DitioSync and stores the returned sync anchor through the repository.
 */
using System;
using System.Collections.Concurrent;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Flurl;
using Flurl.Http;
using Flurl.Http.Configuration;
using IdentityModel.Client;
using Medallion.Threading;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;
using OneOf;
using Quartz;
using Semver;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Http.Extensions;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Ditio.Models;
using Task = System.Threading.Tasks.Task;
using Misazo.MeldeVan.Svc.Extensions;

namespace Misazo.MeldeVan.Svc.Ditio;

public class DitioJob : IJob
{
    private readonly IDitioCronJobRepository _jobRepository;
    private readonly IObserver<HttpCall>? _httpTrace;
    private readonly ILogger<DitioJob> _logger;
    private readonly TelemetryClient _telemetryClient;
    private readonly ILoggerFactory _loggerFactory;
    private readonly ISqlServerDistributedLockFactory _distributedLockFactory;
    private readonly IDatabaseFacade _databaseFacade;
    private readonly JsonSerializerOptions _serializerOptions;
    private readonly SemVersion _semVersion;

    public DitioJob(
        IDitioCronJobRepository jobRepository,
        IObserver<HttpCall> httpTrace,
        ILogger<DitioJob> logger,
        TelemetryClient telemetryClient,
        ILoggerFactory loggerFactory,
        ISqlServerDistributedLockFactory distributedLockFactory,
        IDatabaseFacade databaseFacade,
        JsonSerializerOptions serializerOptions,
        SemVersion semVersion)
    {
        _jobRepository = jobRepository;
        _httpTrace = httpTrace;
        _logger = logger;
        _telemetryClient = telemetryClient;
        _loggerFactory = loggerFactory;
        _distributedLockFactory = distributedLockFactory;
        _databaseFacade = databaseFacade;
        _serializerOptions = serializerOptions;
        _semVersion = semVersion;
    }

    public async Task Execute(IJobExecutionContext context)
    {
        await Task.Delay(TimeSpan.FromSeconds(0.3)).ConfigureAwait(false);

        try
        {
            // A cancelled run, or a key name that is not a Guid, ends quietly without logging.
            if (context.CancellationToken is { IsCancellationRequested: true }
                || !Guid.TryParse(context.JobDetail.Key.Name, out var jobId))
            {
                return;
            }

            // An id with no stored settings also ends without logging.
            var jobSettings = _jobRepository.FindById(jobId);
            if (jobSettings == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(jobSettings.ConnectionString))
            {
                _logger.LogError("Cron job (Id: {Id}) connection string is empty.", jobSettings.Id);
                return;
            }

            var commandLockFactory =
                _distributedLockFactory.Create("ditio-sync", jobSettings.ConnectionString);

            // TryAcquireAsync gives null when the lock is held elsewhere, and the run then ends
            // without syncing. Disposing the handle after SyncAsync releases the lock.
            var acquireDistributedLock = await commandLockFactory
                .TryAcquireAsync().ConfigureAwait(false);
            if (acquireDistributedLock != null)
            {
                await using (acquireDistributedLock.ConfigureAwait(false))
                {
                    await SyncAsync(jobSettings, context.CancellationToken).ConfigureAwait(false);
                }
            }
        }
        catch (Exception e)
        {
            // Wrapping the error lets Quartz record the run as failed instead of seeing a raw
            // exception.
            throw new JobExecutionException(e);
        }
    }

    private async Task SyncAsync(DitioCronJob job, CancellationToken cancelToken)
    {
        _logger.LogInformation("Execute DitioJob");

        // ClientSecret and Username must be non-empty, but Password is checked only for null, so
        // an empty password passes.
        if (string.IsNullOrEmpty(job.ClientSecret))
        {
            _logger.LogError("ClientSecret is not specified");
            return;
        }

        if (string.IsNullOrEmpty(job.Username))
        {
            _logger.LogError("Username is not specified");
            return;
        }

        if (job.Password == null)
        {
            _logger.LogError("Password is not specified");
            return;
        }

        var api = CreateApi(job, _httpTrace, _serializerOptions, _semVersion);

        try
        {
            IApplicationDbContextFactory dbContextFactory =
                job.GetApplicationDbContextFactory(_loggerFactory, _databaseFacade);

            var properties = await job.GetTelemetryPropertiesAsync(_loggerFactory, _databaseFacade)
                .ConfigureAwait(false);
            // The anchor is logged as text, or as null before the first successful sync.
            properties["SyncAnchor"] = job.SyncAnchor is { } syncAnchor
                ? $"{syncAnchor}"
                : null;

            // Get current user....
            OneOf<CurrentUser, IHttpError> user = await api.GetCurrentUserAsync(cancelToken)
                .ConfigureAwait(false);
            // A failed current-user call is only logged. The sync still runs, and the company and
            // user fields are left out of the telemetry event.
            user.Switch(
                user =>
                {
                    properties["DitioCompanyId"] = user.CompanyId;
                    properties["DitioCompanyName"] = user.CompanyName;
                    properties["DitioUserId"] = user.UserId;
                },
                error =>
                {
                    _logger.LogError(error.GetResponseException(), "Could not get current user");
                });

            _telemetryClient.TrackEvent("EXECUTE_DITIO_JOB", properties);

            var logger = _loggerFactory.CreateLogger<DitioSync>();

            var ditioSync = new DitioSync(api, dbContextFactory, logger);
            // The anchor returned by DitioSync replaces the stored one. If SyncAsync throws,
            // Upsert is skipped and the next run starts from the old anchor.
            job.SyncAnchor = await ditioSync.SyncAsync(job.Period, cancelToken)
                .ConfigureAwait(false);

            // Update last sync time
            _jobRepository.Upsert(job);
        }
        finally
        {
            // Runs even when the sync throws, so the API's resources are released on every path
            // past CreateApi.
            api?.Dispose();
        }
    }

    /// <summary>
    /// Two separate TracingHandler instances are used. One traces token calls inside
    /// DitioAuthProvider and is disposed with its client. The other traces API calls and is wrapped
    /// so each request gets the bearer header.
    /// </summary>
    private static DitioApi CreateApi(
        DitioCronJob settings,
        IObserver<HttpCall>? httpTrace,
        JsonSerializerOptions serializerOptions,
        SemVersion semVersion)
    {
        var authTraceHandler = new TracingHandler(httpTrace);
        var authProvider = new DitioAuthProvider(c =>
        {
            // The token endpoint is IdentityBaseUrl with the path segment "connect/token"
            // appended.
            c.Address = settings.IdentityBaseUrl.AppendPathSegment("connect/token");
            c.ClientId = settings.ClientId;
            c.ClientSecret = settings.ClientSecret;
            c.UserName = settings.Username;
            c.Password = settings.Password;
            c.Scope = settings.Scope;
        }, authTraceHandler, disposeHandler: true);

        var apiHandler = new TracingHandler(httpTrace)
            .WithAuthentication(authProvider);

        return new DitioApi(settings.ApiBaseUrl, builder =>
            {
                // API bodies are read and written with the injected serializer options.
                builder.Settings.JsonSerializer = new DefaultJsonSerializer(serializerOptions);
                builder.BeforeCall(call =>
                {
                    // Every API call names the app and its version, for example
                    // "MeldeVan.Svc;1.2.0".
                    call.Request.Headers.Add("X-App", $"MeldeVan.Svc;{semVersion}");
                });
                // Adds the tracing and authentication handler to the API client's pipeline, so API
                // requests are traced and carry the token.
                builder.AddMiddlewareEx(apiHandler);
            }
        );
    }
}
