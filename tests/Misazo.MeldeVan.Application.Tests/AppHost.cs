using System.Reactive.Subjects;
using Autofac;
using Autofac.Extensions.DependencyInjection;
using Config.Net;
using LazyCache;
using MediatR;
using Microsoft.Data.Sqlite;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Application.Common.Behavior;
using Misazo.MeldeVan.Application.Common.Caching;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.Shared.Command;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Data.Tests;
using Misazo.MeldeVan.Shell;

namespace Misazo.MeldeVan.Application.Tests;

/// <summary>
/// The mediator joined as the desktop shell joins it (CompositionRootExtensions.AddMediator):
/// MediatR over the Application assembly with its behaviours, populated into Autofac, the shell's
/// own logging registration (CompositionRootExtensions.AddLogging), and one
/// DataContextWithSoftDeleteFilter per request scope, the context class the shell gives the handlers; the database is EF Core InMemory, or an in-memory SQLite
/// database for handlers that run raw SQL, bulk updates and deletes (SQLite keeps no foreign keys here).
/// </summary>
public sealed class AppHost : IDisposable
{
    private readonly IContainer _container;
    private readonly DbContextOptions<DataContext> _options;
    private readonly SqliteConnection? _connection;

    public AppHost(TestUser? user = null, bool sqlite = false, Action<ContainerBuilder>? register = null)
    {
        User = user ?? new TestUser(Guid.CreateVersion7(), Guid.CreateVersion7(), "user@test", "Test User");
        if (sqlite)
        {
            _connection = new SqliteConnection("DataSource=:memory:;Foreign Keys=False");
            _connection.Open();
        }

        _options = sqlite
            ? new DbContextOptionsBuilder<DataContext>().UseSqlite(_connection!).Options
            : new DbContextOptionsBuilder<DataContext>()
                .UseInMemoryDatabase(Guid.NewGuid().ToString())
                .ConfigureWarnings(w => w.Ignore(InMemoryEventId.TransactionIgnoredWarning))
                .Options;
        if (sqlite)
        {
            using var db = Db();
            db.Database.EnsureCreated();
        }

        var builder = new ContainerBuilder();
        var assembly = typeof(Save).Assembly;
        var services = new ServiceCollection();
        services.AddMediatR(config =>
        {
            config.AddOpenBehavior(typeof(ExecutionContextBehavior<,>), ServiceLifetime.Transient);
            config.AddOpenBehavior(typeof(TracingBehavior<,>), ServiceLifetime.Transient);
            config.AddOpenBehavior(typeof(LoggingBehavior<,>), ServiceLifetime.Transient);
            config.AddOpenBehavior(typeof(CacheInvalidationBehavior<,>), ServiceLifetime.Transient);
            config.AddOpenBehavior(typeof(CachingBehavior<,>), ServiceLifetime.Transient);
            config.AddOpenBehavior(typeof(LifetimeScopeBehavior<,>), ServiceLifetime.Transient);
            config.RegisterServicesFromAssembly(assembly);
        });
        builder.Populate(services);
        builder.RegisterAssemblyTypes(assembly).AsClosedTypesOf(typeof(ICacheInvalidator<>));

        builder.RegisterType<Subject<MediatorCall>>().As<IObservable<MediatorCall>>().As<IObserver<MediatorCall>>().SingleInstance();
        builder.AddLogging(new ServiceCollection().AddLogging());
        builder.RegisterType<CachingService>().As<IAppCache>().SingleInstance();
        builder.Register(_ => new ConfigurationBuilder<IProduct>().Build()).As<IProduct>().SingleInstance();
        builder.RegisterInstance(User).As<IUser>();
        builder.RegisterType<EmptyCustomerList>().As<ICustomerList>();
        builder.Register(_ =>
            {
                var db = new ApplicationDbContextFactory(HandlerDb).CreateDbContext();
                db.GuardedAuditor = new Auditor(User.Username);
                return db;
            })
            .As<IApplicationDbContext>()
            .InstancePerLifetimeScope();

        register?.Invoke(builder);
        _container = builder.Build();
        Mediator = _container.Resolve<IMediator>();
    }

    public TestUser User { get; }

    public IMediator Mediator { get; }

    /// <summary>
    /// The shell's registrations (CompositionRootExtensions.AddInfrastructure) of the text converter that a
    /// post's description is written with.
    /// </summary>
    public static void AddTextConverter(ContainerBuilder builder)
    {
        builder.RegisterType<Misazo.MeldeVan.Text.RichTextControllerFactory>().As<Misazo.MeldeVan.Text.IRichTextControllerFactory>().SingleInstance();
        builder.RegisterType<Misazo.MeldeVan.Xml.TextConverter>().As<Misazo.MeldeVan.Abstractions.Xml.ITextConverter>();
    }

    /// <summary>
    /// A context of its own, to set up rows and to look at what a request stored.
    /// </summary>
    public DataContext Db() => _connection is null ? new(_options) : new SqliteDataContext(_options);

    private DataContext HandlerDb() => _connection is null ? new DataContextWithSoftDeleteFilter(_options) : new SqliteDataContextWithSoftDeleteFilter(_options);

    public void Dispose()
    {
        _container.Dispose();
        _connection?.Dispose();
    }
}

public record TestUser(Guid Id, Guid TenantId, string Username, string FullName, bool IsHomeTenant = true) : IUser;
