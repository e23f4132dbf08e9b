/*
 * Builds the MeldeVan jobs service and runs it as a Windows service. InitializeAsync configures an
 * ASP.NET Core web application with logging, cookie and API-key authentication, rate limiting,
 * FastEndpoints with two Swagger documents, SignalR hubs, Quartz jobs and a factory for Rebus SQL
 * Server endpoints. It then builds the application and wraps it in a Topshelf host, which Main
 * runs and whose exit code becomes the process exit code. The static Trace subject is registered
 * in DI as the IObserver<HttpCall> and is also subscribed after the build, forwarding each call to
 * the trace hub. The hostSettings and hostControl locals are filled in by Topshelf callbacks, so
 * the singletons that return them give non-null values only after those callbacks have run.
 */
using System.Data.Common;
using System.Diagnostics;
using System.Reactive.Subjects;
using System.Reflection;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.RateLimiting;
using FastEndpoints;
using FastEndpoints.Swagger;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.AspNetCore.Authentication.Cookies;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.RateLimiting;
using Microsoft.AspNetCore.SignalR;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.ApplicationInsights;
using Microsoft.Extensions.Logging.Console;
using Microsoft.Extensions.Logging.EventLog;
using Microsoft.Extensions.Options;
using Microsoft.VisualStudio.Threading;
using NSwag;
using NSwag.Generation.AspNetCore;
using Quartz;
using Rebus.Backoff;
using Rebus.Bus;
using Rebus.Config;
using Rebus.Pipeline;
using Rebus.Pipeline.Receive;
using Rebus.Retry.Simple;
using Rebus.Serialization.Json;
using Semver;
using Topshelf;
using Topshelf.Runtime;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Svc.Api;
using Misazo.MeldeVan.Svc.Ditio;
using Misazo.MeldeVan.Svc.Extensions;
using Misazo.MeldeVan.Svc.Interfaces;
using Misazo.MeldeVan.Svc.Logging;
using Misazo.MeldeVan.Svc.Messaging;
using Misazo.MeldeVan.Svc.Models;
using Misazo.MeldeVan.Svc.Scheduling;
using Misazo.MeldeVan.Svc.Services;
using Misazo.MeldeVan.Svc.SmartDok;
using Misazo.MeldeVan.Svc.Visma;
using Misazo.MeldeVan.WebApplication.Project.Query;

namespace Misazo.MeldeVan.Svc
{
    using WebApplication = Microsoft.AspNetCore.Builder.WebApplication;

    public class Program
    {
        /// <summary>
        /// Used as the Topshelf service and display name, the event log source and the prefix of
        /// the authentication cookie name.
        /// </summary>
        public static string ServiceName { get; } = typeof(Program).Assembly.GetName().Name;

        private static string ServiceDescription => "MeldeVan jobs scheduler";
        /// <summary>
        /// Serves as both ends of the HTTP trace stream: DI consumers push into it as an observer,
        /// and the subscription at the end of InitializeAsync reads from it. A Subject does not
        /// replay, so calls pushed before that subscription exists are lost.
        /// </summary>
        private static readonly Subject<HttpCall> Trace = new();

        public static async Task Main()
        {
            // Run blocks until the service stops or the console host exits, and returns a
            // TopshelfExitCode enum value.
            var exitCode = (await InitializeAsync()).Run();
            // The enum is converted to its underlying integral type code and then cast to int, so
            // an exit code of Ok (0) sets Environment.ExitCode to 0.
            Environment.ExitCode = (int)Convert.ChangeType(exitCode, exitCode.GetTypeCode());
        }

        private static Task<Topshelf.Host> InitializeAsync()
        {
            // Captured by the DI factories below and assigned later by Topshelf, so resolving
            // HostSettings before the service factory runs yields null despite the non-nullable
            // type.
            HostSettings? hostSettings = null;
            HostControl? hostControl = null;
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions
            {
                ApplicationName = ServiceName,
                ContentRootPath = AppContext.BaseDirectory,
                WebRootPath = "wwwroot"
            });
            // Config.Net builds the logging settings from its default sources; they are only read
            // for the Application Insights key.
            var loggingSettings = new Config.Net.ConfigurationBuilder<ILoggingSettings>().Build();
            builder.Logging.ClearProviders();
            builder.Logging.AddFilter<ConsoleLoggerProvider>(null, LogLevel.Debug).AddConsole();
            // Under a debugger, logs go to the console only, and the TelemetryClient gets an empty
            // configuration instead of the Application Insights setup.
            if (!Debugger.IsAttached)
            {
                builder.Logging.AddFilter<EventLogLoggerProvider>(null, LogLevel.Error)
                    .AddEventLog(configure => { configure.SourceName = ServiceName; });
                builder.Logging.AddFilter<ApplicationInsightsLoggerProvider>(null, LogLevel.Error)
                    .AddApplicationInsights(config =>
                    {
                        // Builds a connection string of the form "InstrumentationKey=<key>;" from
                        // the configured key.
                        config.ConnectionString = "InstrumentationKey=" + loggingSettings.ApplicationInsightsInstrumentationKey + ";";
                        config.TelemetryInitializers.Add(new ExtendedTelemetryInitializer());
                    }, _ => { });
                // Resolves the options-bound TelemetryConfiguration configured just above, so
                // events tracked through this client, such as START, use the same connection
                // string and initializer.
                builder.Services.AddSingleton(provider =>
                    new TelemetryClient(provider.GetService<IOptions<TelemetryConfiguration>>()!.Value));
            }
            else
            {
                // No connection string is set here, so this client is registered without the
                // Application Insights setup used when no debugger is attached.
                var telemetryConfiguration = new TelemetryConfiguration();
                builder.Services.AddSingleton(new TelemetryClient(telemetryConfiguration));
            }

            builder.AddLiteDbWithServices();
            // The models mark what a form must fill with [Required]; under the enabled nullable context every other
            // non-nullable string (a SQL login under a trusted connection, the unused token fields) would be required too.
            builder.Services.AddMvc(options => options.SuppressImplicitRequiredAttributeForNonNullableReferenceTypes = true);
            builder.Services.AddRazorPages();
            // Both factories return whatever the captured locals hold when the singleton is first
            // resolved, so resolving them early caches null for the lifetime of the container.
            builder.Services.Add(ServiceDescriptor.Singleton<HostSettings>(a => hostSettings!));
            builder.Services.Add(ServiceDescriptor.Singleton<HostControl>(a => hostControl!));
            builder.Services.AddSingleton<IObserver<HttpCall>>(Trace);
            builder.Services.AddAuthorization();
            // Cookies are both the default and the challenge scheme, so unauthenticated non-API
            // requests are redirected to the login path; API-key authentication is added as a
            // further scheme.
            builder.Services.AddAuthentication(options =>
                {
                    options.DefaultScheme = CookieAuthenticationDefaults.AuthenticationScheme;
                    options.DefaultChallengeScheme = CookieAuthenticationDefaults.AuthenticationScheme;
                })
                .AddCookie(options =>
                {
                    // Prefixing with the service name gives this service its own cookie name.
                    options.Cookie.Name = ServiceName + ".Cookies";
                    options.LoginPath = new PathString("/Account/Login/");
                })
                .AddApiKeyAuth();
            builder.Services.AddSignalR();
            // Rejected requests get 429 instead of the default status.
            builder.Services.AddRateLimiter(rateLimiterOptions =>
            {
                rateLimiterOptions.RejectionStatusCode = StatusCodes.Status429TooManyRequests;
                // The "token" policy holds at most 3 tokens and refills 3 every 5 seconds. For
                // example, with 5 simultaneous requests, 3 pass, 1 waits in the queue for the next
                // refill and 1 gets 429. It applies only to endpoints that name this policy.
                rateLimiterOptions.AddTokenBucketLimiter("token", options =>
                {
                    options.TokenLimit = 3;
                    options.QueueProcessingOrder = QueueProcessingOrder.OldestFirst;
                    options.QueueLimit = 1;
                    options.ReplenishmentPeriod = TimeSpan.FromSeconds(5);
                    options.TokensPerPeriod = 3;
                    options.AutoReplenishment = true;
                });
            });
            builder.Services.AddSingleton<DbProviderFactory>(SqlClientFactory.Instance);
            builder.Services.AddTransient<IDatabaseFacade, DatabaseFacade>();
            builder.Services.AddTransient<IDatabaseValidator, DatabaseValidator>();
            builder.WebHost.ConfigureUrls();
            builder.Services.AddTransient<ILanguageSet, LanguageSet>();
            builder.Services.AddSingleton(
                new Config.Net.ConfigurationBuilder<IProduct>().Build());
            // IncludeAbstractValidators lets FastEndpoints discover validators even when they are
            // declared abstract.
            builder.Services.AddFastEndpoints(o => { o.IncludeAbstractValidators = true; })
                .SwaggerDocument(o =>
                {
                    o.EnableJWTBearerAuth = false;
                    o.DocumentSettings = (AspNetCoreOpenApiDocumentGeneratorSettings s) =>
                    {
                        s.DocumentName = "Initial Release";
                        s.Title = "MeldeVan API";
                        s.Version = "v0.0";
                        // Tells Swagger UI to send the API key in the x-api-key header, matching
                        // the API-key authentication used under /api.
                        s.AddAuth("ApiKeyScheme", new OpenApiSecurityScheme
                        {
                            Name = "x-api-key",
                            In = OpenApiSecurityApiKeyLocation.Header,
                            Type = OpenApiSecuritySchemeType.ApiKey
                        });
                    };
                    // MVC controllers and Razor pages are left out, so only FastEndpoints appear
                    // in the document.
                    o.ExcludeNonFastEndpoints = true;

                })
                .SwaggerDocument(o =>
                {
                    // Endpoints declared with a version above 1 are left out of this document.
                    o.MaxEndpointVersion = 1;
                    o.EnableJWTBearerAuth = false;
                    o.DocumentSettings = (AspNetCoreOpenApiDocumentGeneratorSettings s) =>
                    {
                        s.DocumentName = "v1";
                        s.Title = "MeldeVan API";
                        s.Version = "v1.0";
                        s.AddAuth("ApiKeyScheme", new OpenApiSecurityScheme
                        {
                            Name = "x-api-key",
                            In = OpenApiSecurityApiKeyLocation.Header,
                            Type = OpenApiSecuritySchemeType.ApiKey
                        });
                    };
                    o.ExcludeNonFastEndpoints = true;

                });
            builder.Services.AddApiDbContext();
            builder.Services.AddMediatR(c =>
            {
                // Registers the MediatR handlers found in the assembly that contains
                // GetAllProjects.
                c.RegisterServicesFromAssemblyContaining<GetAllProjects>();
            });
            builder.Services.AddSingleton(JsonSerializerDefaultsFactory.CreateDefaultOptions());
            // Parsed lazily on first resolve. Strict style requires full major.minor.patch, so an
            // informational version such as "1.2" would throw when the singleton is resolved.
            builder.Services.AddSingleton(a => SemVersion.Parse(Assembly.GetEntryAssembly()!.GetAssemblyInformationalVersion(), SemVersionStyles.Strict));
            // The same instance is given to the DI container and to the job listener, so
            // completions the listener reports are visible to every consumer of
            // IJobCompletionService.
            var jobCompletionService = new JobCompletionService();
            builder.Services.AddSingleton<IJobCompletionService>(jobCompletionService);
            builder.Services.AddQuartz(q =>
            {
                // A version-7 GUID gives each process start its own scheduler id.
                q.SchedulerId = Guid.CreateVersion7().ToString();
                q.SchedulerName = "MeldeVan.Svc.Scheduler";
                // Running jobs are interrupted on shutdown, and shutdown waits for them to react.
                q.InterruptJobsOnShutdown = true;
                q.InterruptJobsOnShutdownWithWait = true;
                q.MaxBatchSize = 5;
                // A trigger that fires more than one minute late is treated as misfired.
                q.MisfireThreshold = TimeSpan.FromMinutes(1);
                q.UseSimpleTypeLoader();
                // Schedules live only in memory, so every restart rebuilds them from the
                // registrations below.
                q.UseInMemoryStore();
                // At most 10 jobs run at the same time.
                q.UseDefaultThreadPool(10);
                q.AddJobListener<ObservableJobListener>(new ObservableJobListener(jobCompletionService));

                // Runs once as soon as the scheduler starts. StoreDurably keeps the job stored
                // after its one-shot trigger has finished, so it can be triggered again by its
                // key.
                q.ScheduleJob<SchedulerConfigurationJob>(
                    triggerConfigurator =>
                    {
                        triggerConfigurator
                            .WithIdentity(SchedulerConfigurationJob.TriggerKey)
                            .StartNow();
                    },
                    jobConfigurator =>
                    {
                        jobConfigurator.WithIdentity(SchedulerConfigurationJob.JobKey)
                            .StoreDurably();
                    });

                q.ScheduleJob<ServiceBusConfigurationJob>(
                    triggerConfigurator =>
                    {
                        // Fires once, 5 seconds after the UtcNow computed here. It is also
                        // durable, so it stays stored after firing.
                        triggerConfigurator
                            .WithIdentity(ServiceBusConfigurationJob.TriggerKey)
                            .StartAt(DateTimeOffset.UtcNow.AddSeconds(5));
                    },
                    jobConfigurator =>
                    {
                        jobConfigurator.WithIdentity(ServiceBusConfigurationJob.JobKey)
                            .StoreDurably();
                    });

                q.ScheduleJob<HeartbeatJob>(
                    triggerConfigurator =>
                    {
                        // Fires first 10 seconds after configuration, then every 5 minutes for as
                        // long as the scheduler runs.
                        triggerConfigurator.WithIdentity(HeartbeatJob.TriggerKey)
                            .StartAt(DateTimeOffset.UtcNow.AddSeconds(10))
                            .WithSimpleSchedule(x =>
                            {
                                x.WithInterval(TimeSpan.FromMinutes(5)).RepeatForever();
                            });
                    },
                    jobConfigurator =>
                    {
                        jobConfigurator.WithIdentity(HeartbeatJob.JobKey);
                    }
                );
                q.ScheduleJob<VersionInfoValidationJob>(
                    triggerConfigurator =>
                    {
                        // Fires first one minute after configuration, then every hour.
                        triggerConfigurator
                            .WithIdentity(VersionInfoValidationJob.TriggerKey)
                            .StartAt(DateTimeOffset.UtcNow.AddMinutes(1))
                            .WithSimpleSchedule(x =>
                            {
                                x.WithInterval(TimeSpan.FromHours(1)).RepeatForever();
                            });
                    },
                    jobConfigurator =>
                    {
                        jobConfigurator.WithIdentity(VersionInfoValidationJob.JobKey);
                    });

            });
            builder.Services.AddQuartzHostedService(q =>
            {
                // The hosted service waits for running jobs when the host stops, and it starts the
                // scheduler 5 seconds after the host starts.
                q.WaitForJobsToComplete = true;
                q.StartDelay = TimeSpan.FromSeconds(5);
            });
            // These job types are registered so Quartz can construct them from the container with
            // their dependencies.
            builder.Services.AddTransient<SmartDokJob>();
            builder.Services.AddTransient<VismaJob>();
            builder.Services.AddTransient<DitioJob>();
            builder.Services.AddTransient<ServiceBusConfigurationJob>();

            // Jobs
            builder.Services.AddSingleton<ISchedulerConfigurator, SchedulerConfigurator>();

            // SqlSeverDistributedLock

            builder.Services.AddSingleton<IDatabaseIdentifier, DatabaseIdentifier>();
            builder.Services.AddSingleton<ISqlServerDistributedLockFactory, SqlServerDistributedLockFactory>();

            builder.Services.AddTransient<SyncWithSmartDokHandler>();
            builder.Services.AddTransient<SyncWithDitioHandler>();
            builder.Services.AddTransient<SyncWithVismaHandler>();
            builder.Services.AddTransient<ExportToVismaHandler>();
            // The factory creates one Rebus endpoint configuration per endpoint name, and every
            // configuration shares the logger factory and the ServiceBusHub context resolved here.
            builder.Services.AddSingleton<ISqlSeverEndpointConfigurationFactory>(provider =>
            {
                var loggerFactory = provider.GetRequiredService<ILoggerFactory>();
                // GetService returns null if SignalR has no context for this hub type.
                var hub = provider.GetService<IHubContext<ServiceBusHub>>();

                return new SqlSeverEndpointConfigurationFactory(name =>
                {
                    // Transport options are derived from the endpoint name, and their connection
                    // string is reused for the subscription store.
                    var transportOptions = new SqlServerTransportOptions(name);
                    var connectionString = transportOptions.ConnectionString;
                    // Messages travel through the "ServiceBus" table, and subscriptions are kept
                    // in "ServiceBusSubscription".
                    return new RebusEndpointConfiguration(
                        provider,
                        logging => logging.MicrosoftExtensionsLogging(loggerFactory),
                        transport => transport.UseSqlServer(transportOptions, "ServiceBus"),
                        subscriptions => subscriptions.StoreInSqlServer(connectionString, "ServiceBusSubscription", false, true, false),
                        serialization => serialization.UseSystemTextJson(new JsonSerializerOptions
                        {
                            PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                        }),
                        options =>
                        {
                            // One worker handling one message at a time means each endpoint
                            // processes its messages strictly one after another.
                            options.SetMaxParallelism(1);
                            options.SetNumberOfWorkers(1);
                            // Sets the wait used when workers back off between receive attempts to
                            // 5 seconds.
                            options.SetBackoffTimes(TimeSpan.FromSeconds(5));
                            // Messages that fail handling are moved to the "ServiceBusError"
                            // queue.
                            options.RetryStrategy("ServiceBusError", 0, false, int.MaxValue, 10, 10);
                            // On shutdown, workers get up to one minute to finish the message they
                            // are handling.
                            options.SetWorkerShutdownTimeout(TimeSpan.FromMinutes(1));
                            // Wraps the receive pipeline with an interceptor that runs after
                            // deserialization. It broadcasts each received message's type and body
                            // text to all ServiceBusHub clients.
                            options.Decorate<IPipeline>(context =>
                            {
                                var pipeline = context.Get<IPipeline>();
                                var interceptor = new MessageInterceptor(async message =>
                                {
                                    try
                                    {
                                        // The body bytes are decoded with Encoding.Default, which
                                        // is UTF-8 on .NET Core. Any exception from the broadcast
                                        // is swallowed, so a hub failure does not affect how the
                                        // message is handled.
                                        await hub!.Clients.All.SendAsync("ReceiveMessage",
                                            new
                                            {
                                                MessageType = message.GetMessageType(),
                                                Body = Encoding.Default.GetString(message.Body)
                                            }).ConfigureAwait(false);
                                    }
                                    catch
                                    {
                                    }
                                });
                                return new PipelineStepInjector(pipeline)
                                    .OnReceive(interceptor, PipelineRelativePosition.After,
                                        typeof(DeserializeIncomingMessageStep));
                            });
                        });
                });
            });
            builder.Services.AddSingleton<ISqlServerMultiSessionBus, SqlServerMultiSessionBus>();
            // No services can be registered after this call; everything below configures the
            // request pipeline and the host.
            var app = builder.Build();

            app.SetCulture();
            app.RedirectStubUrl();

            // Static files are served before routing and authentication, so they need no login.
            app.UseStaticFiles();
            app.UseRouting();
            // Placed after UseRouting so the limiter can see the endpoint and its rate-limiting
            // policy.
            app.UseRateLimiter();
            // FastEndpoints' default exception handler is added first, then the endpoints, then
            // the Swagger generator.
            app.UseDefaultExceptionHandler(null, false, false)
                .UseFastEndpoints(ApiExtensions.ConfigureEndpoints)
                .UseSwaggerGen();
            // Paths under /api are checked with the API-key middleware, and every other path uses
            // cookie authentication. Authorization runs after both branches.
            app.UseWhen(context => context.Request.Path.StartsWithSegments("/api"),
                b => { b.UseApiKeyAuth(); });
            app.UseWhen(context => !context.Request.Path.StartsWithSegments("/api"),
                b => { b.UseAuthentication(); });
            app.UseAuthorization();

            // Development shows full exception pages; other environments only get plain status
            // code pages.
            if (app.Environment.IsDevelopment())
            {
                app.UseDeveloperExceptionPage();
            }
            else
            {
                app.UseStatusCodePages();
            }

            app.MapRazorPages();
            app.MapControllers();
            // With no controller or action in the URL, requests go to SmartDok/Index.
            app.MapControllerRoute(
                "default",
                "{controller=SmartDok}/{action=Index}/{id?}");

            app.MapHub<HttpTraceHub>("/traceHub");
            app.MapHub<ServiceBusHub>("/serviceBusHub");

            app.WatchJobConfigurations();

            var loggerFactory = app.Services.GetService<ILoggerFactory>()!;
            var traceHubLogger = loggerFactory.CreateLogger("HttpTraceHub");
            // For each traced call, the hub context is resolved, the call is turned into a
            // TraceItem and the item is broadcast. Errors are logged inside the handler, and the
            // error and completion callbacks also log.
            var traceSubscription = Trace.SubscribeTask(async message =>
            {
                var hub = app.Services.GetService<IHubContext<HttpTraceHub>>();

                // Skips the message quietly when no HttpTraceHub context can be resolved.
                if (hub is null)
                {
                    return;
                }

                try
                {
                    var item = await TraceItem.CreateAsync(message).ConfigureAwait(false);
                    await hub.Clients.All.SendAsync("ReceiveMessage", item).ConfigureAwait(false);
                }
                catch (Exception e)
                {
                    traceHubLogger.LogError(e, "Could not send trace message");
                }
            }, ex => { traceHubLogger.LogError(ex, "Could not send trace message"); },
                () => { traceHubLogger.LogInformation("IObserver<HttpCall> completed"); });

            // Lets the synchronous Topshelf stop callback block on the scheduler's async methods
            // through JoinableTaskFactory.Run.
            var taskContext = new JoinableTaskContext();

            var topShelfLogger = loggerFactory.CreateLogger("Topshelf");
            // HostFactory.New only builds the host configuration; nothing runs until Main calls
            // Run on the result.
            return Task.FromResult(HostFactory.New(hc =>
            {
                // The service runs under the LocalSystem account and is installed to start
                // automatically.
                hc.RunAsLocalSystem();
                hc.StartAutomatically();
                hc.SetDescription(ServiceDescription);
                hc.SetDisplayName(ServiceName);
                hc.SetServiceName(ServiceName);
                hc.OnException((ex) =>
                {
                    topShelfLogger.LogError(ex, "Topshelf exception occured");
                });
                hc.AfterInstall(() => topShelfLogger.LogInformation("Service installed successfully."));
                hc.AfterUninstall(() => topShelfLogger.LogInformation("Service uninstalled successfully."));
                // Topshelf calls this factory to create the service, which also captures the host
                // settings for the HostSettings singleton.
                hc.Service<WebAppControl>(settings => // Service factory
                {
                    hostSettings = settings;
                    return new WebAppControl(app, taskContext, topShelfLogger);
                }, sc => // Setup callbacks
                {
                    // Called before the service is started
                    sc.BeforeStartingService(ctx => { hostControl = ctx; });
                    // Tags telemetry with the entry assembly's informational version before
                    // tracking the START event.
                    sc.AfterStartingService(a =>
                    {
                        var telemetry = app.Services.GetService<TelemetryClient>()!;
                        telemetry.Context.Component.Version = GetAssemblyVersion();
                        telemetry.TrackEvent("START");
                    });
                    // Called before the service is stopped
                    sc.BeforeStoppingService(_ =>
                    {
                        topShelfLogger.LogInformation("BeforeStoppingService called");
                        try
                        {
                            // The trace subscription is disposed first, so no further HTTP trace
                            // items reach the hub while the scheduler and the bus stop.
                            traceSubscription.Dispose();
                            var schedulerFactory = app.Services.GetService<ISchedulerFactory>()!;
                            // Obtains the scheduler and shuts it down, waiting for running jobs to
                            // complete. Each Run blocks until its task finishes.
                            var scheduler = taskContext.Factory.Run(() => schedulerFactory.GetScheduler());
                            taskContext.Factory.Run(() => scheduler.Shutdown(waitForJobsToComplete: true));
                            app.Services.GetService<ISqlServerMultiSessionBus>()!.Stop();
                        }
                        catch (Exception ex)
                        {
                            // Failures are only logged, so Topshelf carries on stopping the
                            // service.
                            topShelfLogger.LogError(ex, "Stopping services failed");
                        }
                    });
                    // Called after the service is stopped
                    sc.AfterStoppingService(_ =>
                    {
                        topShelfLogger.LogInformation("AfterStoppingService called");
                        // Ends any processes named "MeldeVan.Svc.Tray" after the service has
                        // stopped.
                        KillProcessByName("MeldeVan.Svc.Tray");
                    });
                });

                // After a crash, the service is restarted after one minute; recovery does not
                // apply to normal stops, and the failure count resets after one day.
                hc.EnableServiceRecovery(r =>
                {
                    r.RestartService(delayInMinutes: 1);
                    r.OnCrashOnly();
                    r.SetResetPeriod(days: 1);
                });
            }));
        }

        /// <summary>
        /// Each matching process is killed and waited on for up to 5 seconds. Exceptions, for
        /// example from a process that has already exited, are ignored per process so the remaining
        /// ones are still handled.
        /// </summary>
        private static void KillProcessByName(string processName)
        {
            var processes = Process.GetProcessesByName(processName);
            foreach (var process in processes)
            {
                try
                {
                    process.Kill();
                    process.WaitForExit(5000);
                }
                catch
                {
                }
            }
        }

        private static string GetAssemblyVersion()
        {
            // Returns the entry assembly's informational version, which is used as the telemetry
            // component version.
            return Assembly.GetEntryAssembly().GetAssemblyInformationalVersion();
        }
    }
}
