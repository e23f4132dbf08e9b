using System.Reflection;
using Autofac;
using Autofac.Builder;
using Autofac.Core;
using Autofac.Features.AttributeFilters;
using Config.Net;
using MediatR;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.VisualStudio.Threading;
using Misazo.MeldeVan.ActiveDirectory;
using Misazo.MeldeVan.Application.Common.Behavior;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.GeminiConnected.Query;
using Misazo.MeldeVan.CompositeUI.Extensions;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.CompositeUI.WinForms.Workspaces;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.App;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Services;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Module;
using Semver;
using Xunit;
using IApplicationLifetime = Misazo.MeldeVan.Infrastructure.Interfaces.IApplicationLifetime;

namespace Misazo.MeldeVan.Shell.Tests;

/// <summary>
/// The shell's container built by the program's own registration code, in the order
/// ShellApplication.AddServices calls it, with the instances Main makes (the shell's workspaces and
/// lifetime are WinForms objects, so stand-ins that are never called take their place). Module
/// controllers are not started: they open windows.
/// </summary>
public sealed class ShellContainerTests : IDisposable
{
    private static readonly SemVersion Version = SemVersion.Parse("6.1.0", SemVersionStyles.Strict);
    private readonly string _folder = Directory.CreateTempSubdirectory().FullName;

    /// <summary>
    /// The shell's container, built as described above.
    /// </summary>
    private IContainer ShellContainer()
    {
        var serializerOptions = JsonSerializerDefaultsFactory.CreateDefaultOptions();
        var settings = MeldeVanSettings.GetOrCreate(_folder, new SystemTextJsonSerializer(serializerOptions));
        var internalSettings = new ConfigurationBuilder<IInternalSettings>().Build();
        var authContext = new AuthenticationContext(new InFileTokenCacheProvider(Path.Combine(_folder, "msal.cache")), (_, _, _) => { });
        var builder = new ContainerBuilder();
        builder.RegisterInstance(new JoinableTaskContext().Factory);
        builder.AddLogging(new ServiceCollection().AddLogging());
        builder.AddJsonSerializer(serializerOptions);
        builder.AddAuthContext(authContext);
        builder.AddMeldeVanApp(new MeldeVanApp(settings.Environment, authContext, internalSettings, serializerOptions));
        // AddMeldeVanDependencies' steps in its order, less the two that reach WinForms types: the
        // component store (control mappings) and the views (every view assembly holds controls).
        foreach (var step in new[] { "AddEventAggregator", "AddCache", "AddLanguages", "AddDbContextFactory", "AddMediator", "AddConnectedApp",
                     "AddHostedServices", "AddDatabase", "AddXml", "AddInfrastructure", "AddModuleControllers" })
            typeof(CompositionRootExtensions).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Static)!.Invoke(null, [builder]);
        builder.AddISqlServerInfo(new SqlServerInfo("Data Source=meldevan-test;Initial Catalog=MeldeVan;Integrated Security=true"));
        builder.AddMeldeVanSettings(settings);
        builder.AddUser(new User(Guid.CreateVersion7(), Guid.CreateVersion7()));
        builder.AddMdiWorkspace(DispatchProxy.Create<IWorkspace, Unused>());
        builder.AddModalWindows(DispatchProxy.Create<IWorkspace, Unused>());
        builder.AddApplicationLifetime(DispatchProxy.Create<IApplicationLifetime, Unused>());
        builder.AddSettings(internalSettings);
        builder.AddProduct();
        builder.AddSemVersion(Version);
        return builder.Build(ContainerBuildOptions.IgnoreStartableComponents);
    }

    [Fact]
    public void Every_hosted_service_has_a_registration_for_each_thing_it_takes()
    {
        using var container = ShellContainer();
        var registry = container.ComponentRegistry;
        var hostedServices = registry.Registrations.Select(r => r.Activator.LimitType)
            .Where(t => typeof(IHostedService).IsAssignableFrom(t)).ToArray();

        var missing = hostedServices.SelectMany(t => t.GetConstructors().Single().GetParameters()
            .Where(p => !registry.IsRegistered(new TypedService(p.ParameterType)))
            .Select(p => $"{t.Name}: {p.ParameterType.Name} {p.Name}"));

        Assert.Equal(4, hostedServices.Length);
        Assert.Empty(missing);
    }

    /// <summary>
    /// The views cannot be registered here (every view assembly holds controls), so a presenter of
    /// this assembly stands for CreateProjectPresenter: 040's view registration, over this assembly,
    /// builds it through a factory that returns Presenter&lt;TView&gt;, with the keyed workspace.
    /// </summary>
    [Fact]
    public void A_factory_returning_the_presenter_base_builds_it_with_the_keyed_workspace()
    {
        var modalWindows = DispatchProxy.Create<IWorkspace, Unused>();
        var builder = new ContainerBuilder();
        builder.RegisterViews(typeof(ShellContainerTests).Assembly, _ => { });
        builder.AddMdiWorkspace(DispatchProxy.Create<IWorkspace, Unused>());
        builder.AddModalWindows(modalWindows);
        using var container = builder.Build();

        var presenter = Assert.IsType<PickPresenter>(container.Resolve<PickFactory>()(null!));

        Assert.Same(modalWindows, presenter.Workspace);
    }

    [Fact]
    public async Task A_request_goes_through_the_shells_pipeline_to_its_handler()
    {
        using var container = ShellContainer();
        var calls = new List<MediatorCall>();
        using var subscription = container.Resolve<IObservable<MediatorCall>>().Subscribe(calls.Add);

        var unique = await container.Resolve<IMediator>().Send(new IsUniqueNumber(""));

        Assert.False(unique);
        var call = Assert.Single(calls);
        Assert.IsType<IsUniqueNumber>(call.Request);
        Assert.Equal(false, call.Response);
    }

    [Fact]
    public void The_data_folder_is_found_for_the_products_market()
    {
        var appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        Assert.Equal(Path.Combine(appData, "MeldeVan5"),
            new SpecialFolder(Version, new ConfigurationBuilder<IProduct>().Build()).ApplicationData());
        Assert.Equal(Path.Combine(appData, "MeldeVan5.se"), new SpecialFolder(Version, new Product(ProductMarket.Sweden)).ApplicationData());
    }

    public void Dispose() => Directory.Delete(_folder, true);

    private sealed record User(Guid Id, Guid TenantId) : IUser
    {
        public string Username => "user@example.org";
        public string FullName => "User";
        public bool IsHomeTenant => true;
    }

    private sealed record Product(ProductMarket Market) : IProduct;

    /// <summary>
    /// Stands in for an object of the shell's window that the tests never call.
    /// </summary>
    public class Unused : DispatchProxy
    {
        protected override object? Invoke(MethodInfo? targetMethod, object?[]? args) => throw new NotSupportedException();
    }
}

public interface IPickView : IView;

public delegate Presenter<IPickView> PickFactory(IPickView view);

public sealed class PickPresenter(IPickView view, [KeyFilter("ModalWindows")] IWorkspace workspace) : Presenter<IPickView>(view)
{
    public IWorkspace Workspace => workspace;
}
