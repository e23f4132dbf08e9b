/*
 * Runs one scheduled SmartDok sync per trigger, skipping the run quietly when it is cancelled, its
 * job key is not a GUID, or no settings are stored under that GUID. Execute takes a non-blocking
 * SQL Server distributed lock for the job's database and only then calls SyncAsync. SyncAsync
 * checks the auth settings, builds an authentication provider and a traced API client, confirms
 * access by fetching the current user, sends a telemetry event, and hands the work to
 * SmartDokSync. ConfigureBuilder sets up both the auth provider's client and the API client, so
 * they send the same header and use the same JSON options.
 */
namespace Misazo.MeldeVan.Svc.SmartDok;

using System;
using Flurl.Http;
using Flurl.Http.Configuration;
using Medallion.Threading;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging;
using Quartz;
using Semver;
using System.Text.Json;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Http.Extensions;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Models;
using Misazo.MeldeVan.Svc.SmartDok.Models;
using Misazo.MeldeVan.Svc.Extensions;

public class SmartDokJob : IJob
{
    /// <summary>
    /// The name is fixed, so runs that pass the same connection string to the lock factory compete
    /// for one lock whatever their job id.
    /// </summary>
    private const string DISTRIBUTED_LOCK_NAME = "smartDok-sync";

    public SmartDokJob(
        ISmartDokCronJobRepository jobRepository,
        IObserver<HttpCall> trace,
        ILogger<SmartDokJob> logger,
        TelemetryClient telemetryClient,
        ILoggerFactory loggerFactory,
        ISqlServerDistributedLockFactory distributedLockFactory,
        IDatabaseFacade databaseFacade,
        JsonSerializerOptions serializerOptions,
        SemVersion semVersion)
    {
        this._jobRepository = jobRepository;
        this._trace = trace;
        this._logger = logger;
        this._telemetryClient = telemetryClient;
        this._loggerFactory = loggerFactory;
        this._distributedLockFactory = distributedLockFactory;
        this._databaseFacade = databaseFacade;
        _serializerOptions = serializerOptions;
        this._semVersion = semVersion;
    }

    public async Task Execute(IJobExecutionContext context)
    {
        // Delay start of job execution to avoid exception "IJobListener types must be public"
        await Task.Delay(TimeSpan.FromSeconds(0.3)).ConfigureAwait(false);

        try
        {
            var cancellationToken = context.CancellationToken;
            // The job key name doubles as the repository id.
            if (cancellationToken.IsCancellationRequested
                || !Guid.TryParse(context.JobDetail.Key.Name, out var jobId))
            {
                return;
            }

            // A missing record ends the run without logging.
            var jobSettings = _jobRepository.FindById(jobId);
            if (jobSettings == null)
            {
                return;
            }

            // The connection string must be specified
            if (string.IsNullOrEmpty(jobSettings.ConnectionString))
            {
                _logger.LogError($"Cron job (Id: {jobSettings.Id}) connection string is empty.");
                return;
            }

            // A specific database could be locked on periodic tasks for some time
            // In this case we just wait for the next iteration
            var distributedLock = _distributedLockFactory.Create(DISTRIBUTED_LOCK_NAME, jobSettings.ConnectionString);
            // A zero timeout tries once and returns null if the lock is held, so this run is
            // skipped rather than queued, and the next trigger tries again.
            var distributedLockHandle = await distributedLock.TryAcquireAsync(timeout: TimeSpan.Zero).ConfigureAwait(false);
            if (distributedLockHandle != null)
            {
                // Disposing the handle releases the lock after SyncAsync finishes, also when it
                // throws.
                await using (distributedLockHandle.ConfigureAwait(false))
                {
                    await SyncAsync(jobSettings, context.CancellationToken).ConfigureAwait(false);
                }
            }
        }
        catch (Exception ex)
        {
            // Every failure, cancellation included, is wrapped so Quartz sees it as a job
            // execution failure.
            throw new JobExecutionException(ex);
        }
    }

    private readonly JsonSerializerOptions _serializerOptions;
    private readonly ISmartDokCronJobRepository _jobRepository;
    private readonly IObserver<HttpCall> _trace;
    private readonly ILogger<SmartDokJob> _logger;
    private readonly TelemetryClient _telemetryClient;
    private readonly ILoggerFactory _loggerFactory;
    private readonly ISqlServerDistributedLockFactory _distributedLockFactory;
    private readonly IDatabaseFacade _databaseFacade;
    private readonly SemVersion _semVersion;

    private async Task SyncAsync(SmartDokCronJob jobSettings, CancellationToken cancelToken)
    {
        _logger.LogInformation("Execute SmartDokJob");

        IHttpRequestAuthenticationProvider authenticationProvider;
        // Only these two methods are checked; any other value skips validation and falls to the
        // bearer branch below. Password only has to be non-null.
        switch (jobSettings.AuthMethod)
        {
            case SmartDokAuthMethod.Credentials:
                if (string.IsNullOrEmpty(jobSettings.IntegrationToken))
                    throw new Exception("IntegrationToken is not specified");
                if (string.IsNullOrEmpty(jobSettings.Username))
                    throw new Exception("Username is not specified");
                if (jobSettings.Password == null)
                    throw new Exception("Password is not specified");
                break;
            case SmartDokAuthMethod.AccessToken:
                if (string.IsNullOrEmpty(jobSettings.AccessToken))
                    throw new Exception("API Access Token is not specified");
                break;
        }

        var baseAddress = ApiSettings.BaseAddress;
        // This tracer belongs to the auth provider's own client, which reports to the same
        // observer as the API handler built below.
        var authHandler = new TracingHandler(_trace);

        authenticationProvider = jobSettings.AuthMethod switch
        {
            SmartDokAuthMethod.Credentials => new TokenAuthProvider(baseAddress, jobSettings.IntegrationToken, jobSettings.Username, jobSettings.Password,
                builder => ConfigureBuilder(builder, authHandler)),
            _ => new BearerAuthProvider(baseAddress, new SecureAccessToken(jobSettings.AccessToken),
                builder => ConfigureBuilder(builder, authHandler))
        };

        var authProvider = authenticationProvider;
        // Both providers are cast to IDisposable and disposed when SyncAsync returns, after the
        // sync has used them.
        using var authProviderDisposable = (IDisposable)authProvider;
        var handler = new TracingHandler(_trace).WithAuthentication(authProvider);

        var properties = await jobSettings.GetTelemetryPropertiesAsync(_loggerFactory, _databaseFacade).ConfigureAwait(false);
        // The period is added to the shared properties, which also get the user's id and role
        // below.
        properties["DataPeriod"] = jobSettings.Period.ToString();

        using var api = new SmartDokApi(baseAddress, builder => ConfigureBuilder(builder, handler));

        // Check access to the API
        var userResult = await api.GetCurrentUserAsync().ConfigureAwait(false);
        // T0 is the User case. Otherwise the response exception is logged and thrown, so no
        // telemetry event is sent and no sync runs without confirmed access.
        if (userResult.TryPickT0(out User user, out var error))
        {
            properties["SmartDokUserId"] = user.Id.ToString();
            properties["SmartDokRole"] = user.Role;
        }
        else
        {
            _logger.LogError(error.GetResponseException(), "Could not get current user");
            throw error.GetResponseException();
        }

        // The event carries the job properties plus the DataPeriod, SmartDokUserId and
        // SmartDokRole values added above.
        _telemetryClient.TrackEvent("EXECUTE_SMARTDOK_JOB", properties);

        var contextFactory = jobSettings.GetApplicationDbContextFactory(_loggerFactory, _databaseFacade);
        var logger = _loggerFactory.CreateLogger<SmartDokSync>();
        var syncer = new SmartDokSync(api, contextFactory, logger);
        // The Quartz cancellation token reaches the sync, so a scheduler shutdown can stop it
        // partway through.
        await syncer.SyncAsync(jobSettings.Period, cancelToken).ConfigureAwait(false);
    }

    private void ConfigureBuilder(FlurlClientBuilder builder, DelegatingHandler middleware)
    {
        // This runs before every request the built client sends, including the auth provider's
        // calls.
        builder.BeforeCall((call) =>
        {
            // For example, version 1.2.3 gives the header value "MeldeVan.Svc;1.2.3".
            call.Request.Headers.Add("X-App", $"MeldeVan.Svc;{_semVersion}");
        });

        // Both clients share the injected serializer options, so their JSON is read and written
        // the same way.
        builder.Settings.JsonSerializer = new DefaultJsonSerializer(_serializerOptions);
        builder.AddMiddlewareEx(middleware);
    }
}
