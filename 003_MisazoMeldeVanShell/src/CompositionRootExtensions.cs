/*
 * Builds the shell's Autofac container through extension methods on ContainerBuilder.
 * AddMeldeVanDependencies registers the application's own services, from database context
 * factories and HTTP clients to MediatR, the background host, XML import/export and views. The
 * other public Add* methods register objects that the caller already has, such as settings, the
 * user, the workspaces and the logging services. Many registrations pick one of three keyed
 * IApplicationDbContextFactory singletons by passing a WithParameter override. All of these calls
 * must be made before the container is built.
 */
using System.Data.Common;
using System.Net.Http;
using System.Reactive.Subjects;
using System.Reflection;
using System.Text.Json;
using Autofac;
using Autofac.Core;
using Autofac.Extensions.DependencyInjection;
using Autofac.Features.ResolveAnything;
using DevExpress.Data.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using LazyCache;
using MediatR;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Rebus.Bus;
using Rebus.Config;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Abstractions.Xml;
using Misazo.MeldeVan.ActiveDirectory;
using Misazo.MeldeVan.Application.Common.Behavior;
using Misazo.MeldeVan.Application.Common.Enums;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Application.Shared.Query;
using Misazo.MeldeVan.Application.Standard.Command;
using Misazo.MeldeVan.Application.User.Command;
using Misazo.MeldeVan.Budgeting;
using Misazo.MeldeVan.Connected.Projects;
using Misazo.MeldeVan.Controls.Services;
using Misazo.MeldeVan.Customer;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Data.Extensions;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Infrastructure;
using Misazo.MeldeVan.Infrastructure.App;
using Misazo.MeldeVan.Infrastructure.Connected;
using Misazo.MeldeVan.Infrastructure.Extensions;
using Misazo.MeldeVan.Infrastructure.HostedServices;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Logging;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Infrastructure.Services;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Invoicing;
using Misazo.MeldeVan.Invoicing.Views.Addition.NsGeneral;
using Misazo.MeldeVan.Invoicing.Views.Addition.NsNotification;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Localization;
using Misazo.MeldeVan.MasterProject;
using Misazo.MeldeVan.Migration;
using Misazo.MeldeVan.Module;
using Misazo.MeldeVan.Module.Binding;
using Misazo.MeldeVan.Production;
using Misazo.MeldeVan.ProductionPlan;
using Misazo.MeldeVan.Reports;
using Misazo.MeldeVan.ResourceBank;
using Misazo.MeldeVan.Statistics;
using Misazo.MeldeVan.Messaging.EventTopics;
using Misazo.MeldeVan.Text;
using Misazo.MeldeVan.Xml;
using Misazo.MeldeVan.Xml.Description;
using Semver;
using Config.Net;
using Microsoft.ApplicationInsights;
using Microsoft.Extensions.Logging.ApplicationInsights;
using Misazo.MeldeVan.CompositeUI;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Http.Extensions;
using Clipboard = Misazo.MeldeVan.Infrastructure.Services.Clipboard;
using IApplicationLifetime = Misazo.MeldeVan.Infrastructure.Interfaces.IApplicationLifetime;

namespace Misazo.MeldeVan.Shell;

public static class CompositionRootExtensions
{
    /// <summary>
    /// Assemblies that AddViews scans for views, one pass per entry; a module whose views should
    /// get arrangement tracking must have its assembly listed here.
    /// </summary>
    private static readonly Assembly[] Assemblies =
    {
        typeof(Misazo.MeldeVan.Budgeting.ModuleController).Assembly,
        typeof(Misazo.MeldeVan.Customer.ModuleController).Assembly,
        typeof(Misazo.MeldeVan.Invoicing.ModuleController).Assembly,
        typeof(Misazo.MeldeVan.MasterProject.ModuleController).Assembly,
        typeof(Misazo.MeldeVan.Module.ModuleController).Assembly,
        typeof(Misazo.MeldeVan.Production.ModuleController).Assembly,
        typeof(Misazo.MeldeVan.ProductionPlan.ModuleController).Assembly,
        typeof(IPrint).Assembly,
        typeof(Misazo.MeldeVan.ResourceBank.ModuleController).Assembly,
        typeof(Misazo.MeldeVan.Statistics.ModuleController).Assembly
    };

    /// <summary>
    /// Calls each private registration group once; together they cover every service this file
    /// wires up apart from those added by the public Add* methods, which the caller must invoke
    /// separately before building.
    /// </summary>
    public static void AddMeldeVanDependencies(this ContainerBuilder builder)
    {
        // Autofac makes the last registration of a service its default, so this order decides
        // which registration wins if two groups ever register the same service.
        AddEventAggregator(builder);
        AddCache(builder);
        AddLanguages(builder);
        AddDbContextFactory(builder);
        AddMediator(builder);
        AddConnectedApp(builder);
        AddComponentStore(builder);
        AddHostedServices(builder);
        AddDatabase(builder);
        AddXml(builder);
        AddInfrastructure(builder);
        AddModuleControllers(builder);
        AddViews(builder);
    }

    private static void AddEventAggregator(this ContainerBuilder builder)
    {
        // One aggregator for the whole container, so publishers and subscribers resolved anywhere
        // share the same instance.
        builder
            .RegisterType<EventAggregator>()
            .As<IEventAggregator>()
            .SingleInstance();
    }

    private static void AddCache(this ContainerBuilder builder)
    {
        // int.MaxValue seconds is about 68 years, so entries added under the default policy do not
        // expire by time while the application runs; removal has to be explicit or driven by
        // another policy.
        builder
            .Register(_ => new CachingService {DefaultCachePolicy = {DefaultCacheDurationSeconds = int.MaxValue}})
            .As<IAppCache>()
            .SingleInstance();
    }

    private static void AddLanguages(this ContainerBuilder builder)
    {
        builder
            .RegisterType<LanguageSet>()
            .As<ILanguageSet>()
            .SingleInstance();
    }

    private static void AddDbContextFactory(this ContainerBuilder builder)
    {
        // Each of the three factories is built lazily on first resolve from the same
        // ISqlServerInfo and ILoggerFactory, and differs only in the DataContext type it creates;
        // ISqlServerInfo and logging come from AddISqlServerInfo and AddLogging.
        builder
            .Register(c =>
            {
                var loggerFactory = c.Resolve<ILoggerFactory>();
                var sqlServerInfo = c.Resolve<ISqlServerInfo>();
                return sqlServerInfo.GetApplicationDbContextFactory<DataContext>(loggerFactory);
            })
            .Keyed<IApplicationDbContextFactory>(DbContextModel.Default)
            .SingleInstance();

        // Key WithSoftDeleteFilter, the factory most consumers in this file ask for through
        // WithParameter.
        builder
            .Register(c =>
            {
                var loggerFactory = c.Resolve<ILoggerFactory>();
                var sqlServerInfo = c.Resolve<ISqlServerInfo>();
                return sqlServerInfo.GetApplicationDbContextFactory<DataContextWithSoftDeleteFilter>(loggerFactory);
            })
            .Keyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter)
            .SingleInstance();

        // Key WithoutOptimisticConcurrency, used below by the project synchronization and upload
        // services.
        builder
            .Register(c =>
            {
                var loggerFactory = c.Resolve<ILoggerFactory>();
                var sqlServerInfo = c.Resolve<ISqlServerInfo>();
                return sqlServerInfo.GetApplicationDbContextFactory<DataContextWithoutOptimisticConcurrency>(
                    loggerFactory);
            })
            .Keyed<IApplicationDbContextFactory>(DbContextModel.WithoutOptimisticConcurrency)
            .SingleInstance();
    }

    /// <summary>
    /// General services. Those without SingleInstance get a new instance on each resolve.
    /// </summary>
    private static void AddInfrastructure(this ContainerBuilder builder)
    {
        // Registered under the property's type and without SingleInstance, so the environment is
        // read from the settings object again on every resolve.
        builder
            .Register(c => c.Resolve<IMeldeVanSettings>().Environment)
            .As<AppEnvironment>();

        builder
            .RegisterType<Clipboard>()
            .As<IClipboard>()
            .SingleInstance();

        builder
            .RegisterType<NotesConverter>()
            .As<INotesConverter>()
            .SingleInstance();

        builder
            .RegisterType<PostnrTypeMapper>()
            .As<IPostnrTypeMapper>();

        builder
            .RegisterType<WorkCodeService>()
            .As<IWorkCodeService>();

        builder
            .RegisterType<SpecialFolder>()
            .As<ISpecialFolder>()
            .SingleInstance();

        builder
            .RegisterType<RichTextControllerFactory>()
            .As<IRichTextControllerFactory>()
            .SingleInstance();

        builder
            .RegisterType<TextConverter>()
            .As<ITextConverter>();

        builder
            .RegisterType<DescriptionGenerator>()
            .As<IDescriptionGenerator>();

        builder
            .RegisterType<DescriptionServiceFactory>()
            .As<IDescriptionServiceFactory>();

        builder
            .RegisterType<WorkCodeMatcher>()
            .As<IWorkCodeMatcher>();

        // The predicate matches the constructor parameter by its type, and the value replaces it
        // with the soft-delete-filtered factory. In this file the factories are only registered
        // with keys, so this override is what picks one.
        builder
            .RegisterType<EmailComposer>()
            .As<IEmailComposer>()
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter)
            );

        builder
            .RegisterType<Excel>()
            .As<IExcel>();

        builder
            .RegisterType<CustomReportService>()
            .As<ICustomReportService>()
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter)
            );

        builder
            .RegisterType<SourceWorkCodeLookup>()
            .As<ISourceWorkCodeLookup>();

        builder
            .RegisterType<OnlineHelp>()
            .As<IOnlineHelp>();
    }

    /// <summary>
    /// Wires the Gemini connected app, its HTTP APIs with their handler chains, and the services
    /// that sync projects through them.
    /// </summary>
    private static void AddConnectedApp(this ContainerBuilder builder)
    {
        // A single singleton instance serves both as IGeminiConnectedApp and as the
        // IAuthenticationClient keyed by Apps.GeminiConnected.
        builder
            .RegisterType<GeminiConnectedApp>()
            .As<IGeminiConnectedApp>()
            .Keyed<IAuthenticationClient>(Apps.GeminiConnected)
            .SingleInstance();

        // One Subject serves as both ends: every TracingHandler below pushes HttpCall values into
        // the IObserver, and whoever resolves IObservable<HttpCall> receives the calls of all four
        // APIs.
        builder
            .RegisterType<Subject<HttpCall>>()
            .As<IObservable<HttpCall>>()
            .As<IObserver<HttpCall>>()
            .SingleInstance();

        // Per-dependency registrations, so each API factory below that resolves these handlers
        // gets its own instances.
        builder
            .RegisterType<GeminiUnauthorizedHandler>()
            .AsSelf();

        builder
            .RegisterType<LoggingHandler>()
            .AsSelf();

        // Resolved once (SingleInstance), so this handler chain is built a single time for the
        // life of the container.
        builder
            .Register(c =>
            {
                var app = c.Resolve<IGeminiConnectedApp>();
                var loggingHandler = c.Resolve<LoggingHandler>();
                var geminiUnauthorizedHandler = c.Resolve<GeminiUnauthorizedHandler>();
                var tracingHandler = new TracingHandler(c.Resolve<IObserver<HttpCall>>());
                // The chain starts at the tracing handler and adds the unauthorized handler and
                // then the logging handler through With; the projects API is the only one here
                // that gets the unauthorized handler.
                return app.GetProjectsApi(tracingHandler
                    .With(geminiUnauthorizedHandler)
                    .With(loggingHandler));
            })
            .As<IProjectsApi>()
            .SingleInstance();

        // Same as the projects API except that the unauthorized handler is left out, so the tenant
        // chain has only tracing and logging.
        builder
            .Register(c =>
            {
                var app = c.Resolve<IGeminiConnectedApp>();
                var loggingHandler = c.Resolve<LoggingHandler>();
                var tracingHandler = new TracingHandler(c.Resolve<IObserver<HttpCall>>());
                return app.GetTenantApi(tracingHandler.With(loggingHandler));
            })
            .As<ITenantApi>()
            .SingleInstance();

        // Built from IMeldeVanApp rather than the Gemini app, with only a tracing handler;
        // registered under the return type of GetAzureManagement.
        builder
            .Register(c =>
            {
                var app = c.Resolve<IMeldeVanApp>();
                var tracingHandler = new TracingHandler(c.Resolve<IObserver<HttpCall>>());
                return app.GetAzureManagement(tracingHandler);
            })
            .AsSelf()
            .SingleInstance();

        builder
            .Register(c =>
            {
                var app = c.Resolve<IMeldeVanApp>();
                var tracingHandler = new TracingHandler(c.Resolve<IObserver<HttpCall>>());
                return app.GetMicrosoftGraph(tracingHandler);
            })
            .AsSelf()
            .SingleInstance();

        builder
            .RegisterType<GeminiConnectedClient>()
            .As<IGeminiConnectedClient>();

        builder
            .RegisterType<Account>()
            .As<IAccount>();

        // The synchronizer, uploader and project resolver all get the factory without optimistic
        // concurrency. SyncModelBuilder below gets the soft-delete-filtered one instead.
        builder
            .RegisterType<UserProjectsSynchronizer>()
            .As<IUserProjectsSynchronizer>()
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithoutOptimisticConcurrency)
            );

        builder
            .RegisterType<ProjectUploader>()
            .As<IProjectUploader>()
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithoutOptimisticConcurrency)
            );

        builder
            .RegisterType<GeminiProjectResolver>()
            .As<IGeminiProjectResolver>()
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithoutOptimisticConcurrency)
            );

        builder
            .RegisterType<SyncModelBuilder>()
            .As<ISyncModelBuilder>()
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter)
            );
    }

    /// <summary>
    /// A single ComponentStore keeps control arrangements in arrangements.json under the
    /// application data folder. AddViews hands it every control view to track.
    /// </summary>
    private static void AddComponentStore(this ContainerBuilder builder)
    {
        builder
            .Register(c =>
            {
                var path = c.Resolve<ISpecialFolder>().ApplicationData("arrangements.json");
                var jsonSerializer = c.Resolve<IJsonSerializer>();
                var store = new ComponentStore(path, jsonSerializer);

                // The splitter position is written back only when the control has a fixed panel;
                // with FixedPanel None the stored value is ignored.
                store.ConfigureMapping<SplitContainerControl>(mapping =>
                {
                    mapping
                        .AddProperty(
                            e => e.SplitterPosition,
                            (ctrl, value) =>
                            {
                                if (ctrl.FixedPanel != SplitFixedPanel.None)
                                {
                                    ctrl.SplitterPosition = value;
                                }
                            },
                            false);
                });

                // OriginalSize is mapped with no custom setter, unlike the splitter mapping above.
                store.ConfigureMapping<DockPanel>(mapping =>
                {
                    mapping
                        .AddProperty(e => e.OriginalSize, null, true);
                });

                return store;
            })
            .AsSelf()
            .SingleInstance();
    }

    /// <summary>
    /// Puts the background services and the Rebus bus inside a Microsoft.Extensions.Hosting host
    /// that is created within Autofac; this method builds the host but does not start it.
    /// </summary>
    private static void AddHostedServices(this ContainerBuilder builder)
    {
        // Registered as their own types with a new instance per resolve; the host's factories
        // below resolve them from the container.
        builder.RegisterType<SyncConnectedProjects>();
        builder.RegisterType<UpdateStandards>();
        builder.RegisterType<DetectNewerDbVersion>();
        builder.RegisterType<AdvancedInstallerUpdater>();

        builder
            .Register(ctx =>
            {
                // The delegate's own context is valid only while this delegate runs, but the
                // host's factories and logging callbacks run later. Resolving IComponentContext
                // gives a context that can safely be captured for those later calls.
                var scope = ctx.Resolve<IComponentContext>();

                var host = new HostBuilder()
                    .ConfigureServices(services =>
                    {
                        // The hosted services start in parallel instead of one after another, so a
                        // slow StartAsync in one does not hold back the others.
                        services.Configure<HostOptions>(o => o.ServicesStartConcurrently = true);
                        services.AddHostedService(_ => scope.Resolve<SyncConnectedProjects>());
                        services.AddHostedService(_ => scope.Resolve<UpdateStandards>());
                        services.AddHostedService(_ => scope.Resolve<DetectNewerDbVersion>());
                        services.AddHostedService(_ => scope.Resolve<AdvancedInstallerUpdater>());
                        // A one-way Rebus bus for the four Visma, SmartDok and Ditio argument
                        // types, configured by ISqlServerInfo and logging through the container's
                        // ILoggerFactory.
                        services.AddRebus(
                               config =>
                               {
                                   return scope.Resolve<ISqlServerInfo>().GetOneWayBusConfiguration(
                                       typeof(ExportToVismaArgs), typeof(SyncWithVismaArgs), 
                                       typeof(SyncWithSmartDokArgs), typeof(SyncWithDitioArgs))
                                       .Logging(l => l.MicrosoftExtensionsLogging(scope.Resolve<ILoggerFactory>()));
                               });
                    })
                    .ConfigureLogging((_, loggingBuilder) =>
                    {
                        // Drops the host's default providers and adds every ILoggerProvider from
                        // the container, so the host and its services log to the same places as
                        // the rest of the application.
                        loggingBuilder.ClearProviders();

                        foreach (var loggerProvider in scope.Resolve<IEnumerable<ILoggerProvider>>())
                        {
                            loggingBuilder.AddProvider(loggerProvider);
                        }
                    })
                    .ConfigureHostOptions(options =>
                    {
                        // An unhandled exception in a background service does not stop the host,
                        // so the other services keep running.
                        options.BackgroundServiceExceptionBehavior = BackgroundServiceExceptionBehavior.Ignore;
                    })
                    .Build();

                return host;
            })
            .SingleInstance();

        // The bus comes from the host's own service provider, so resolving IBus builds the host
        // first if it has not been built yet. It is registered under the static type IBus.
        builder
            .Register(c => c.Resolve<IHost>().Services.GetService<IBus>())
            .SingleInstance();
    }

    /// <summary>
    /// Database access services: the SQL Server provider factory, distributed locking, migrations
    /// and maintenance.
    /// </summary>
    private static void AddDatabase(this ContainerBuilder builder)
    {
        builder
            .RegisterInstance(SqlClientFactory.Instance)
            .As<DbProviderFactory>();

        builder
            .RegisterType<SingleSqlServerDistributedLockFactory>()
            .As<ISingleSqlServerDistributedLockFactory>();

        builder.RegisterType<SqlDiagnosticListener>().AsSelf();

        // The migrator gets one CompositeLoggerProvider that wraps every ILoggerProvider
        // registered when it is resolved, instead of a single provider.
        builder
            .RegisterType<Migrator>()
            .As<IMigrator>()
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(ILoggerProvider),
                (_, ctx) => new CompositeLoggerProvider(ctx.Resolve<IEnumerable<ILoggerProvider>>().ToArray())
            );

        builder
            .RegisterType<SyncHelper>()
            .As<ISyncHelper>();

        builder
            .RegisterType<DbMaintenance>()
            .As<IDbMaintenance>();

        builder
            .RegisterType<DatabaseFacade>()
            .As<IDatabaseFacade>();
    }

    /// <summary>
    /// Nine keyed registrations: import, export and offer import for each of the three
    /// Ns3459Version keys, and every one of them uses the soft-delete-filtered factory. For
    /// example, ResolveKeyed&lt;IExportNs3459&gt;(Ns3459Version.YEAR_2012) returns the Ns34592012
    /// exporter.
    /// </summary>
    private static void AddXml(this ContainerBuilder builder)
    {
        builder
            .RegisterType<Xml.Ns34592009.ImportNs3459>()
            .Keyed<IImportNs3459>(Ns3459Version.YEAR_2009)
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter)
            );

        builder
            .RegisterType<Xml.Ns34592012.ImportNs3459>()
            .Keyed<IImportNs3459>(Ns3459Version.YEAR_2012)
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter)
            );

        builder
            .RegisterType<Xml.Ns34592023.ImportNs3459>()
            .Keyed<IImportNs3459>(Ns3459Version.YEAR_2023)
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter)
            );

        builder
            .RegisterType<Xml.Ns34592009.ExportNs3459>()
            .Keyed<IExportNs3459>(Ns3459Version.YEAR_2009)
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter)
            );

        builder
            .RegisterType<Xml.Ns34592012.ExportNs3459>()
            .Keyed<IExportNs3459>(Ns3459Version.YEAR_2012)
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter)
            );

        builder
            .RegisterType<Xml.Ns34592023.ExportNs3459>()
            .Keyed<IExportNs3459>(Ns3459Version.YEAR_2023)
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter)
            );

        builder
            .RegisterType<Xml.Ns34592009.ImportOffers>()
            .Keyed<IImportOffers>(Ns3459Version.YEAR_2009)
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter)
            );

        builder
            .RegisterType<Xml.Ns34592012.ImportOffers>()
            .Keyed<IImportOffers>(Ns3459Version.YEAR_2012)
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter)
            );

        builder
            .RegisterType<Xml.Ns34592023.ImportOffers>()
            .Keyed<IImportOffers>(Ns3459Version.YEAR_2023)
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter)
            );

        // The version detector is the only unkeyed registration in this group.
        builder
            .RegisterType<Ns3459VersionDetector>()
            .As<INs3459VersionDetector>();
    }

    /// <summary>
    /// Sets up MediatR handlers and behaviours from the assembly that contains Save, along with the
    /// default IApplicationDbContext that handlers receive.
    /// </summary>
    private static void AddMediator(this ContainerBuilder builder)
    {
        var assembly = typeof(Save).Assembly;

        // One Subject for MediatorCall, shared between whatever publishes calls and whatever
        // observes them, in the same way as the HttpCall subject.
        builder
            .RegisterType<Subject<MediatorCall>>()
            .As<IObservable<MediatorCall>>()
            .As<IObserver<MediatorCall>>()
            .SingleInstance();

        // MediatR is configured on a separate ServiceCollection and then copied into Autofac by
        // Populate.
        var serviceCollection = new ServiceCollection();

        serviceCollection.AddMediatR(config =>
        {
            // The behaviours are added in this order, and the order decides how they wrap a
            // request, so reordering these calls changes the order in which the pipeline runs.
            config.AddOpenBehavior(typeof(ExecutionContextBehavior<,>), ServiceLifetime.Transient);
            config.AddOpenBehavior(typeof(TracingBehavior<,>), ServiceLifetime.Transient);
            config.AddOpenBehavior(typeof(LoggingBehavior<,>), ServiceLifetime.Transient);
            config.AddOpenBehavior(typeof(CacheInvalidationBehavior<,>), ServiceLifetime.Transient);
            config.AddOpenBehavior(typeof(CachingBehavior<,>), ServiceLifetime.Transient);
            config.AddOpenBehavior(typeof(LifetimeScopeBehavior<,>), ServiceLifetime.Transient);
            config.RegisterServicesFromAssembly(assembly);
        });

        builder.Populate(serviceCollection);

        // Registers each type in the assembly that closes ICacheInvalidator<> under those closed
        // interfaces, so resolving IEnumerable<ICacheInvalidator<X>> yields all of them.
        builder.RegisterAssemblyTypes(assembly)
            .AsClosedTypesOf(typeof(ICacheInvalidator<>));

        // Registered after Populate, so under Autofac's last-wins rule this registration becomes
        // the default for the interface even if the assembly scan also registered the handler.
        builder
            .RegisterType<DeletePersonalInfoHandler>()
            .As<IRequestHandler<DeletePersonalInfo>>()
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContext),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.Default)
                    .CreateDbContext()
            );

        builder
            .RegisterType<UninstallStandardHandler>()
            .As<IRequestHandler<UninstallStandard>>()
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContext),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.Default)
                    .CreateDbContext()
            );

        builder
            .RegisterType<DeleteCustomStandardHandler>()
            .As<IRequestHandler<DeleteCustomStandard, bool>>()
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContext),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.Default)
                    .CreateDbContext()
            );

        // The open generic LoadHandler<> is closed on demand for each type argument and exposed
        // under all its implemented interfaces.
        builder
            .RegisterGeneric(typeof(LoadHandler<>))
            .AsImplementedInterfaces();

        // The default IApplicationDbContext comes from the SoftDelete factory, with one context
        // per lifetime scope. The three handlers above override this and get a context from the
        // General factory, which is DataContext without the soft-delete filter. That context is
        // created fresh for each handler resolution. The signed-in user is its auditor.
        builder
            .Register(c =>
            {
                var db = c.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter).CreateDbContext();
                // The auditor is set once per lifetime scope, using the username of the IUser that
                // AddUser must register before the container is built.
                db.GuardedAuditor = new Auditor(c.Resolve<IUser>().Username);
                return db;
            })
            .As<IApplicationDbContext>()
            .InstancePerLifetimeScope();
    }

    /// <summary>
    /// Autofac calls Start on each IStartable when the container is built, so these ten singleton
    /// controllers run as soon as the container exists.
    /// </summary>
    private static void AddModuleControllers(this ContainerBuilder builder)
    {
        builder.RegisterType<Infrastructure.ModuleController>().As<IStartable>().SingleInstance();
        builder.RegisterType<Budgeting.ModuleController>().As<IStartable>().SingleInstance();
        builder.RegisterType<Customer.ModuleController>().As<IStartable>().SingleInstance();
        builder.RegisterType<Invoicing.ModuleController>().As<IStartable>().SingleInstance();
        builder.RegisterType<MasterProject.ModuleController>().As<IStartable>().SingleInstance();
        builder.RegisterType<Module.ModuleController>().As<IStartable>().SingleInstance();
        builder.RegisterType<Production.ModuleController>().As<IStartable>().SingleInstance();
        builder.RegisterType<ProductionPlan.ModuleController>().As<IStartable>().SingleInstance();
        builder.RegisterType<ResourceBank.ModuleController>().As<IStartable>().SingleInstance();
        builder.RegisterType<Statistics.ModuleController>().As<IStartable>().SingleInstance();
    }

    /// <summary>
    /// Registers the views of each listed assembly and the presenters and shared services that go
    /// with them.
    /// </summary>
    private static void AddViews(this ContainerBuilder builder)
    {
        foreach (var assembly in Assemblies)
        {
            // The callback runs for each view instance as it is created. Only WinForms controls
            // are handed to the singleton ComponentStore, which tracks their arrangements.
            builder.RegisterViews(assembly, args =>
            {
                if (args.Instance is System.Windows.Forms.Control control)
                {
                    var store = args.Context.Resolve<ComponentStore>();
                    store.TrackArrangements(control);
                }
            });
        }

        // NsGeneralFactory and NsNotificationFactory take the addition's spec: the presenter gets the
        // form of that NS standard (NS 8405 has no notice form of its own and takes that of NS 8407,
        // the standard that followed it).
        builder.RegisterType<NsGeneralPresenter>().As<IPresenter<INsGeneralView>>()
            .OnPreparing(e => e.Parameters = e.Parameters.Append(NsView<INsGeneralView>(e, spec => spec switch
            {
                AdditionSpec.Ns8405 => typeof(Ns8405GeneralView),
                AdditionSpec.Ns8407 => typeof(Ns8407GeneralView),
                AdditionSpec.Ns8415 => typeof(Ns8415GeneralView),
                AdditionSpec.Ns8416 => typeof(Ns8416GeneralView),
                _ => typeof(Ns8417GeneralView)
            })));
        // Ns8405 and Ns8407 both map to Ns8407NotificationView, and any other spec, Ns8415 for
        // example, maps to Ns8417NotificationView.
        builder.RegisterType<NsNotificationPresenter>().As<IPresenter<INsNotificationView>>()
            .OnPreparing(e => e.Parameters = e.Parameters.Append(NsView<INsNotificationView>(e, spec =>
                spec is AdditionSpec.Ns8405 or AdditionSpec.Ns8407 ? typeof(Ns8407NotificationView) : typeof(Ns8417NotificationView))));

        // A single CustomerList for the whole application, built on the soft-delete-filtered
        // factory.
        builder
            .RegisterType<CustomerList>()
            .As<ICustomerList>()
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IApplicationDbContextFactory),
                (_, ctx) => ctx.ResolveKeyed<IApplicationDbContextFactory>(DbContextModel.WithSoftDeleteFilter)
            )
            .SingleInstance();

        // One Print instance answers both IPrint and IEmailPrint.
        builder
            .RegisterType<Print>()
            .As<IPrint>()
            .As<IEmailPrint>()
            .SingleInstance();

        // The layout file is Layouts/layouts.txt under the application data folder.
        builder
            .Register(c =>
            {
                var path = c.Resolve<ISpecialFolder>().ApplicationData("Layouts", "layouts.txt");
                var serializer = c.Resolve<IJsonSerializer>();
                var layoutManager = new LayoutManager(path, serializer);
                // Preset layouts are set before the manager is returned, so even its first
                // consumer sees them.
                layoutManager.SetPresetLayouts();
                return layoutManager;
            })
            .As<ILayoutManager>()
            .SingleInstance();
    }

    /// <summary>
    /// Reads the named parameter "spec" from the resolve call, maps it to a concrete view type,
    /// resolves that view and appends it as a TypedParameter for TView, so the presenter's TView
    /// argument is that view. A resolve without a NamedParameter "spec" cannot supply it. Example:
    /// spec Ns8416 for the general presenter resolves Ns8416GeneralView.
    /// </summary>
    private static Parameter NsView<TView>(PreparingEventArgs e, Func<AdditionSpec, Type> viewOfSpec) =>
        new TypedParameter(typeof(TView), e.Context.Resolve(viewOfSpec(e.Parameters.Named<AdditionSpec>("spec"))));

    /// <summary>
    /// The caller's settings object answers its own type and every interface it implements.
    /// </summary>
    public static void AddSettings(this ContainerBuilder builder, IInternalSettings settings)
    {
        builder
            .RegisterInstance(settings)
            .AsSelf()
            .AsImplementedInterfaces();
    }

    /// <summary>
    /// The IProduct configuration object is built once, on first resolve.
    /// </summary>
    public static void AddProduct(this ContainerBuilder builder)
    {
        builder
            .Register(_ => new ConfigurationBuilder<IProduct>().Build())
            .As<IProduct>()
            .SingleInstance();
    }

    /// <summary>
    /// Copies the caller's logging services into the container and adds typed and untyped loggers
    /// on top of them.
    /// </summary>
    public static void AddLogging(this ContainerBuilder builder, IServiceCollection loggingServices)
    {
        builder.Populate(loggingServices);

        // One Logger<T> per closed T for the life of the container; for example, every
        // ILogger<Migrator> resolved is the same object.
        builder
            .RegisterGeneric(typeof(Logger<>))
            .As(typeof(ILogger<>))
            .SingleInstance();

        // The plain ILogger that behaviours, handlers and hosted services take, from the same factory.
        builder
            .Register(c => c.Resolve<ILoggerFactory>().CreateLogger(nameof(ShellApplication)))
            .As<ILogger>()
            .SingleInstance();

        // Each time a component registration is added, a new LoggingMiddleware is put into that
        // component's resolve pipeline while the pipeline is built, so resolves of those
        // components go through it.
        builder.ComponentRegistryBuilder.Registered += (c, args) =>
        {
            args.ComponentRegistration.PipelineBuilding += (_, pipeline) =>
            {
                pipeline.Use(new LoggingMiddleware());
            };
        };
    }

    /// <summary>
    /// The caller's options instance is registered under its own type, and the serializer gets a
    /// new instance on each resolve.
    /// </summary>
    public static void AddJsonSerializer(this ContainerBuilder builder, JsonSerializerOptions serializerOptions)
    {
        builder
            .RegisterInstance(serializerOptions);

        builder
            .RegisterType<SystemTextJsonSerializer>()
            .As<IJsonSerializer>();
    }

    /// <summary>
    /// Registers the caller's server info as a fixed instance; the database context factories and
    /// the Rebus configuration read from it.
    /// </summary>
    public static void AddISqlServerInfo(this ContainerBuilder builder, ISqlServerInfo serverInfo)
    {
        builder
            .RegisterInstance(serverInfo)
            .AsSelf()
            .As<ISqlServerInfo>();
    }

    public static void AddMeldeVanSettings(this ContainerBuilder builder, IMeldeVanSettings settings)
    {
        // One settings instance answers both IMeldeVanSettings and IConnectionSettings.
        builder
            .RegisterInstance(settings)
            .As<IMeldeVanSettings>()
            .As<IConnectionSettings>();
    }

    public static void AddAuthContext(this ContainerBuilder builder, IAuthenticationContext authContext)
    {
        builder
            .RegisterInstance(authContext)
            .As<IAuthenticationContext>();
    }

    public static void AddMeldeVanApp(this ContainerBuilder builder, IMeldeVanApp app)
    {
        // The app is registered as IMeldeVanApp and also as the IAuthenticationClient keyed by
        // Apps.MeldeVan, alongside the Gemini client.
        builder
            .RegisterInstance(app)
            .As<IMeldeVanApp>()
            .Keyed<IAuthenticationClient>(Apps.MeldeVan);
    }

    /// <summary>
    /// The same user object on every resolve; the default IApplicationDbContext takes its auditor
    /// name from it.
    /// </summary>
    public static void AddUser(this ContainerBuilder builder, IUser user)
    {
        builder
            .RegisterInstance(user)
            .As<IUser>();
    }

    /// <summary>
    /// Named registrations are stored under a string key, so the ResolveKeyed call below with
    /// "MainWorkspace" finds this workspace.
    /// </summary>
    public static void AddMdiWorkspace(this ContainerBuilder builder, IWorkspace workspace)
    {
        builder
            .RegisterInstance(workspace)
            .Named<IWorkspace>("MainWorkspace");

        // One tracker instance answers both IOpenProjectTracker and its own type, and it is always
        // bound to the main workspace.
        builder
            .RegisterType<OpenProjectTracker>()
            .As<IOpenProjectTracker>()
            .WithParameter(
                (pi, _) => pi.ParameterType == typeof(IWorkspace),
                (_, ctx) => ctx.ResolveKeyed<IWorkspace>(("MainWorkspace"))
            )
            .AsSelf()
            .SingleInstance();
    }

    /// <summary>
    /// A second workspace under the name "ModalWindows", kept apart from "MainWorkspace" so that
    /// consumers choose one by name.
    /// </summary>
    public static void AddModalWindows(this ContainerBuilder builder, IWorkspace workspace)
    {
        builder
            .RegisterInstance(workspace)
            .Named<IWorkspace>("ModalWindows");
    }

    public static void AddApplicationLifetime(this ContainerBuilder builder, IApplicationLifetime lifetime)
    {
        builder
            .RegisterInstance(lifetime)
            .As<IApplicationLifetime>();
    }

    /// <summary>
    /// Makes the caller's version available to any component that takes a SemVersion.
    /// </summary>
    public static void AddSemVersion(this ContainerBuilder builder, SemVersion semVersion)
    {
        builder
            .RegisterInstance(semVersion)
            .AsSelf();
    }
}
