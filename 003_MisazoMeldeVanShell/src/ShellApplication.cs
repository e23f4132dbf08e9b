/*
 * Entry point and startup flow of a WinForms shell. Main builds the static configuration (product,
 * version, folders, settings, culture), holds a single-instance lock, parses the command line,
 * builds logging and telemetry, sets the DevExpress UI defaults and runs the shell. AddServices
 * receives a ContainerBuilder and BeforeStart a built IContainer, so everything Start assigns
 * (licence, signed-in user, chosen server) is registered before BeforeStart resolves services,
 * checks the tenant and wires the shell's events. Order matters throughout: Main's static fields
 * must be set before Run, because the instance methods read them.
 */
using Autofac;
using Autofac.Extensions.DependencyInjection;
using CommandLine;
using Config.Net;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Diagnostics;
using DevExpress.Utils.Localization;
using DevExpress.Utils.Serializing;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Localization;
using DevExpress.XtraPrinting.Localization;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraTreeList.Localization;
using DevExpress.XtraWizard.Localization;
using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;
using Microsoft.ApplicationInsights.WindowsServer.TelemetryChannel;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.Logging.ApplicationInsights;
using Microsoft.Extensions.Options;
using Microsoft.Identity.Client;
using LogLevel = Microsoft.Extensions.Logging.LogLevel;
using IAccount = Misazo.MeldeVan.Application.Common.Interfaces.IAccount;
using Microsoft.Data.SqlClient;
using Semver;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Loader;
using System.Text.Json;
using System.Threading;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.ActiveDirectory;
using Misazo.MeldeVan.Application.Common.Enums;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;
using Misazo.MeldeVan.Application.Project.Query;
using Misazo.MeldeVan.Application.Tenant.Command;
using Misazo.MeldeVan.Application.User.Command;
using Misazo.MeldeVan.Application.User.Query;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Controls.Localizations;
using Misazo.MeldeVan.CompositeUI.WinForms;
using Misazo.MeldeVan.Infrastructure.App;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Lic;
using Misazo.MeldeVan.Infrastructure.Logging;
using Misazo.MeldeVan.Infrastructure.Reporting;
using Misazo.MeldeVan.Infrastructure.Services;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Migration;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Module;
using Misazo.MeldeVan.Module.Views.License;
using Misazo.MeldeVan.Module.Views.SqlServerBrowser;
using Misazo.MeldeVan.Module.Views.SqlServerWizard;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Shared.Utilities;
using static Misazo.MeldeVan.Shared.Utilities.Terminal;
using Misazo.MeldeVan.Shell.Properties;

namespace Misazo.MeldeVan.Shell
{
    internal class ShellApplication : WindowsFormsApplication<ShellForm>, IApplicationLifetime
    {
        /// <summary>
        /// Shown with the version as the startup screen title, for example "&lt;name&gt; 1.2.3".
        /// </summary>
        public const string AppName = "Gemini MeldeVan";

        /// <summary>
        /// Static state assigned once in Main before Run; null! marks that instance code assumes
        /// Main has already set these.
        /// </summary>
        private static ISpecialFolder _specialFolder = null!;
        private static SemVersion _semVersion = null!;
        private static IMeldeVanSettings _settings = null!;
        private static IInternalSettings _internalSettings = null!;
        private static ParserResult<CommandLineOptions> _commandLineArgs = null!;
        private static ILogger _logger = null!;
        private static TelemetryClient _telemetryClient = null!;
        private static ExtendedTelemetryInitializer _telemetryInitializer = null!;
        private static ILoggerFactory _loggerFactory = null!;
        private static IServiceCollection _loggingServices = null!;
        private static IServiceProvider _loggingServiceProvider = null!;
        private static JsonSerializerOptions _serializerOptions = null!;

        /// <summary>
        /// Instance state assigned by Start, handed to the container in AddServices and read again
        /// in BeforeStart.
        /// </summary>
        private IAuthenticationContext _authContext = null!;
        private MeldeVanApp _app = null!;
        private IUser _user = null!;
        private ISqlServerInfo _server = null!;

        /// <summary>
        /// WinForms and its COM-based dialogs need the main thread in a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Registered first, so a failed load of either listed assembly during any later step
            // falls back to OnResolving.
            AssemblyLoadContext.Default.Resolving += OnResolving;
            try
            {
                IProduct product = GetProduct();
                _semVersion = GetSemVersion();
                _specialFolder = new SpecialFolder(_semVersion, product);
                _serializerOptions = JsonSerializerDefaultsFactory.CreateDefaultOptions();
                // The settings need the folder, the serializer and the product, whose market gives
                // the default culture, so these three are built first.
                _settings = GetMeldeVanSettings(_specialFolder, _serializerOptions, product);
                // Runs before any resource string or DevExpress localizer is read, so even the
                // already-running warning below appears in the configured language.
                SetCulture(_settings.Culture);
                // The using keeps the instance lock held until Main returns, which includes the
                // whole Run; the TimeoutException catch below handles the wait giving up.
                using var single = new SingleGlobalInstance(_settings.AppId, TimeSpan.FromSeconds(2));
                // The parse result is kept as is; Start and GetTokenCacheProvider read its Value
                // through null checks.
                _commandLineArgs = Parser.Default.ParseArguments<CommandLineOptions>(args);
                _internalSettings = new ConfigurationBuilder<IInternalSettings>().Build();
                _telemetryInitializer = new ExtendedTelemetryInitializer();
                _loggingServices = GetLoggingServices(_internalSettings, _telemetryInitializer, _settings);
                // The provider also holds the TelemetryClient singleton registered in
                // GetLoggingServices; the same service collection is later passed to the container
                // in AddServices.
                _loggingServiceProvider = _loggingServices.BuildServiceProvider();
                _loggerFactory = _loggingServiceProvider.GetService<ILoggerFactory>()!;
                _logger = _loggerFactory.CreateLogger(nameof(ShellApplication));
                _telemetryClient = _loggingServiceProvider.GetService<TelemetryClient>()!;
                // Must follow GetMeldeVanSettings, because ConfigureWinForms reads the DPI mode
                // from _settings.
                ConfigureWinForms();
                // Blocks until the application ends; the lock and the logger factory live until
                // then.
                new ShellApplication().Run();
            }
            catch (TimeoutException)
            {
                // Any other exception is not caught here and leaves Main after the finally block
                // runs.
                XtraMessageBox.Show(Resources.ProAmdIsAlreadyRunning, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // _loggerFactory is still null if startup failed before the logging provider was
                // built, for example while settings were loaded or the lock was taken.
                if (_loggerFactory is not null)
                {
                    _loggerFactory.Dispose();
                    // pause so that log messages can be flushed
                    Thread.Sleep(TimeSpan.FromSeconds(1));
                }
            }
        }

        /// <summary>
        /// Maps two assembly names to the assemblies this program already references, through a
        /// type from each; any other name returns null, so that load fails as usual.
        /// </summary>
        static Assembly? OnResolving(AssemblyLoadContext context, AssemblyName name)
        {
            return name.Name switch
            {
                "Microsoft.SqlServer.Types" => typeof(Microsoft.SqlServer.Types.SqlHierarchyId).Assembly,
                "Microsoft.Identity.Client" => typeof(Microsoft.Identity.Client.ITokenCache).Assembly,
                _ => null
            };
        }

        /// <summary>
        /// Logs first and then tells the user; _logger uses ?. so that a null logger does not throw
        /// inside the handler.
        /// </summary>
        protected override void OnUnhandledException(object sender, Exception ex)
        {
            if (ex is null)
                return;

            _logger?.LogError(ex, "Unhandled Exception");

            // A concurrency exception, directly or as the first inner exception, gets the friendly
            // resource text; one nested deeper shows the raw ex.Message instead.
            var msg = ex is DbUpdateConcurrencyException ||
                ex.InnerException is DbUpdateConcurrencyException
                ? Resources.UpdateConcurrencyError
                : ex.Message;

            // InvokeAction moves the message box onto the UI thread when the exception arrives on
            // another thread.
            InvokeAction(() => XtraMessageBox.Show(msg, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error));
        }

        protected override void AddServices(ContainerBuilder builder)
        {
            // The shell exists here and the container is not built yet: the start sets the
            // fields the registrations below hand to the container.
            Start();

            // Each registration below hands over a value built in Main or in Start; the shell's
            // MDI workspace and modal windows come from the shell itself.
            builder.AddLogging(_loggingServices);
            builder.AddJsonSerializer(_serializerOptions);
            builder.AddAuthContext(_authContext);
            builder.AddMeldeVanApp(_app);
            builder.AddMeldeVanDependencies();
            builder.AddISqlServerInfo(_server);
            builder.AddMeldeVanSettings(_settings);
            builder.AddUser(_user);
            builder.AddMdiWorkspace(Shell.MdiWorkspace);
            builder.AddModalWindows(Shell.ModalWindows);
            // Registers this instance, so other code can stop or restart the program through
            // StopApplication and RestartApplication.
            builder.AddApplicationLifetime(this);
            builder.AddSettings(_internalSettings);
            builder.AddProduct();
            builder.AddSemVersion(_semVersion);
        }

        protected override void BeforeStart(IContainer container)
        {
            // Every dependency is resolved up front, because the tenant dialog and the
            // subscriptions below capture them.
            var mediator = container.Resolve<MediatR.IMediator>();
            var events = container.Resolve<IEventAggregator>();
            var account = container.Resolve<IAccount>();
            var serverBrowserFactory = container.Resolve<ServerBrowserFactory>();
            var specialFolder = container.Resolve<ISpecialFolder>();

            // The cached default project settings give the default font for rich-text
            // descriptions; the size is converted to float for the control.
            var settings = InvokeSync(() => mediator.Send(new GetCachedDefaultProjectSettings()));
            RichEditControlEx.DefaultFormatting.FontName = settings.DescriptionFontName;
            RichEditControlEx.DefaultFormatting.FontSize = (float)settings.DescriptionFontSize;

            // The tenant stored in the database is compared with the tenant of the signed-in user.
            var tenant = InvokeSync(() => mediator.Send(new GetOrCreateTenant()));
            if (tenant.Id != _user.TenantId)
            {
                // First throws InvalidOperationException if none of the account's tenants matches
                // the user's tenant id.
                var userTenant = InvokeSync(() => account.GetAccountTenantsAsync()).First(c => c.TenantId == _user.TenantId);
                using var dialog = new TenantMismatchDialog(tenant.Name);
                dialog.Username = _user.Username;
                dialog.Tenant = userTenant.Name;
                dialog.TenantId = _user.TenantId.ToString();
                dialog.Database = _server.FullName;
                dialog.DatabaseTenant = tenant.Name;
                dialog.DatabaseTenantId = tenant.Id.ToString();
                // OK restarts with -t and the database's tenant id, Yes lets the user choose
                // another server and restarts with -s and its id, No signs out and restarts
                // plainly; any other result only stops.
                var result = dialog.Show();
                switch (result)
                {
                    case DialogResult.OK:
                        RestartApplication($"-t {tenant.Id}");
                        break;
                    case DialogResult.Yes:
                        using (var view = serverBrowserFactory(null).View)
                        {
                            if (view.Show() == DialogResult.OK)
                            {
                                // Written before the restart, so whatever the server browser
                                // changed in the settings is persisted for the next process.
                                _settings.Write();
                                RestartApplication($"-s {view.CurrentServer!.Id}");
                            }
                        }
                        break;
                    case DialogResult.No:
                        var app = container.ResolveKeyed<IAuthenticationClient>(Apps.GeminiConnected);
                        InvokeSync(() => app.SignOutAsync());
                        RestartApplication();
                        break;
                }
                // Every mismatch ends here, so the rest of startup never runs against another
                // tenant's database.
                StopApplication();
                return;
            }

            // RegisterUser returns the account state; an inactive account gets an error message
            // and a stop request.
            var active = InvokeSync(() => mediator.Send(new RegisterUser(_user)));
            if (!active.IsActive)
            {
                XtraMessageBox.Show(Resources.InactiveAccount, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                StopApplication();
            }
            // Removed only after the licence, sign-in, server and tenant checks, all of which run
            // while the startup screen shows.
            StartupScreen.Destroy();

            // Each shell menu event is turned into a published event-aggregator message; the
            // handlers live with the subscribers of those argument types.
            Shell.ReloadCustomerList += () => events.Publish(new ReloadCustomerListArgs());
            Shell.OpenSqlProfiler += () => events.Publish(new OpenSqlProfilerArgs());
            Shell.OpenMediatorMessaging += () => events.Publish(new OpenMediatorMessagingArgs());
            Shell.OpenGeminiConnectedTrace += () => events.Publish(new OpenGeminiConnectedTraceArgs());
            Shell.OpenInternalSettings += () => events.Publish(new OpenInternalSettings());

            // Set before the START event is tracked, so the initializer holds the tenant name when
            // that event is sent.
            _telemetryInitializer.TenantName = tenant.Name;
            if (_telemetryClient.IsEnabled())
                _telemetryClient.TrackEvent("START", _settings.SendUsageStatistics ? InvokeSync(() => mediator.Send(new GetUsageStatistics())) : new());

            events.Subscribe<GeminiConnectedUnauthorizedAccessArgs>(_ => InvokeAction(() =>
            {
                // Only warns; the application keeps running after the user is signed out.
                XtraMessageBox.Show(Resources.YouWhereSignedOutOfGeminiConnected, Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }));

            events.Subscribe<NewInstallationDetectedArgs>(_ => InvokeAction(() =>
            {
                // A newer installation stops this process after the message.
                XtraMessageBox.Show(Resources.NewerVersionDetected, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
                StopApplication();
            }));

            events.Subscribe<NewUpdatesAvailableArgs>(c =>
            {
                // The click handler starts the updater from the executable folder with /checknow
                // and hides the button again.
                Shell.UpdatesButtonClick += (_, _) =>
                {
                    Process.Start(specialFolder.ExecutablePath("Updater.exe"), "/checknow");
                    Shell.ShowUpdatesButton(false);
                };
                Shell.ShowUpdatesButton(true);
            });

            events.Subscribe<LoggingSettingsChangedArgs>(_ =>
            {
            });

            // Published last, after every subscription above is in place.
            events.Publish(new StartHostedServices());
        }

        /// <summary>
        /// Shows the startup screen, checks the licence, signs the user in and picks the SQL
        /// Server. A refused licence, a cancelled sign-in or no server stops the program (with no
        /// message loop yet, StopApplication ends the process).
        /// </summary>
        private void Start()
        {
            StartupScreen.Create($"{AppName} {_semVersion}");

            // Validates the licence stored in settings, or a new one pointing at the licence
            // service from internal settings; a null result means the licence was refused.
            var license = new LicenseValidator(_internalSettings, _logger)
                .Validate(_settings.License ?? new License { Service = _internalSettings.LicenseService });
            if (license is null)
            {
                StopApplication();
                return;
            }
            // Kept in the settings, which the Write call further down saves to disk.
            _settings.License = license;

            var options = _commandLineArgs.Value;
            // A tenant id given on the command line overrides the last signed-in tenant; the
            // username always comes from the last sign-in.
            _authContext = GetAuthContext(_settings.LastSignedInUsername, options?.TenantId ?? _settings.LastSignedInTenantId, _logger);
            _app = GetMeldeVanApp(_authContext);
            // A null user means the sign-in did not complete.
            _user = InvokeSync(() => _app.SignInAsync());
            if (_user is null)
            {
                StopApplication();
                return;
            }
            // Remembered for the next start, which passes both values to GetAuthContext.
            _settings.LastSignedInUsername = _user.Username;
            _settings.LastSignedInTenantId = _user.TenantId;
            // Set after sign-in and before GetServer runs its picker, validator and migrator.
            _app.SetSqlAuthenticationProvider();

            // The server id from the command line, if any, takes precedence in the picker.
            _server = GetServer(options?.ServerId);
            if (_server is null)
            {
                StopApplication();
                return;
            }
            // Kept with its access time, so the next start picks it and the settings lists show it.
            ((IConnectionSettings)_settings).AddOrUpdateServer(_server).Accessed = DateTime.Now;
            _settings.Write();
            // The window title shows the chosen server and the version.
            Shell.SetWindowTitle(_server, _semVersion);
        }

        /// <summary>
        /// The server given with -s, else the last one used, else the one chosen in the server
        /// browser or wizard; it is then checked and its database migrated.
        /// </summary>
        private ISqlServerInfo? GetServer(Guid? serverId)
        {
            // One facade and one migrator are shared by the three stages; the migrator logs to
            // every logger provider registered in the logging services.
            var databaseFacade = new DatabaseFacade(SqlClientFactory.Instance);
            var migrator = new Migrator(SqlClientFactory.Instance,
                new CompositeLoggerProvider(_loggingServiceProvider.GetServices<ILoggerProvider>().ToArray()));

            // Each stage takes the server returned by the stage before it: pick, then validate,
            // then migrate.
            var server = new ConnectionPicker(databaseFacade, migrator, _internalSettings).Pick((IConnectionSettings)_settings, serverId);
            server = new ConnectionValidator(databaseFacade, migrator, _internalSettings).Validate(server);
            return new ConnectionMigrator(databaseFacade, migrator, _internalSettings).Migrate(server);
        }

        private static IProduct GetProduct()
        {
            // Config.Net builds the product settings from its configured sources.
            return new ConfigurationBuilder<IProduct>().Build();
        }

        private static IMeldeVanSettings GetMeldeVanSettings(ISpecialFolder specialFolder, JsonSerializerOptions serializerOptions, IProduct product)
        {
            var folder = specialFolder.ApplicationData();
            var serializer = new SystemTextJsonSerializer(serializerOptions);
            // The lambda sets Culture from the product market: Norway gives "nb-NO", Sweden "sv",
            // any other market "en"; GetOrCreate decides when to apply it.
            var settings = MeldeVanSettings.GetOrCreate(folder, serializer, (MeldeVanSettings s) => s.Culture = product.Market switch
            {
                Domain.Enums.ProductMarket.Norway => "nb-NO",
                Domain.Enums.ProductMarket.Sweden => "sv",
                _ => "en",
            });
            return settings;
        }

        /// <summary>
        /// A null or empty culture leaves the system default in place; otherwise only the UI
        /// culture changes, both for the current thread and as the default for new threads.
        /// </summary>
        private static void SetCulture(string? culture)
        {
            if (string.IsNullOrEmpty(culture))
                return;

            CultureInfo.CurrentUICulture = new CultureInfo(culture);
            CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(culture);
        }

        /// <summary>
        /// Invoke runs the action synchronously on the UI thread and blocks the calling thread
        /// until it has finished.
        /// </summary>
        private void InvokeAction(Action action)
        {
            if (Shell.InvokeRequired)
                Shell.Invoke(action);
            else
                action.Invoke();
        }

        /// <summary>
        /// Builds the sign-in context from the token cache, a log callback that forwards to the
        /// application logger, and the last username and tenant.
        /// </summary>
        private static IAuthenticationContext GetAuthContext(string username, Guid? tenantId, ILogger logger)
        {
            var identityLogging = new IdentityLogging(logger);
            var context = new AuthenticationContext(GetTokenCacheProvider(), identityLogging.LogCallback, username, tenantId);
            return context;
        }

        private static ITokenCacheProvider GetTokenCacheProvider()
        {
            // The cache file name comes from internal settings and the file lives in the
            // application-data folder.
            var path = _specialFolder.ApplicationData((_internalSettings as IActiveDirectorySettings).MsalV3CacheFileName);
            // The Reset option deletes the token cache file, discarding cached tokens before the
            // provider opens it.
            if (_commandLineArgs.Value?.Reset == true && File.Exists(path))
                File.Delete(path);
            var provider = new InFileTokenCacheProvider(path);
            return provider;
        }

        private static MeldeVanApp GetMeldeVanApp(IAuthenticationContext context)
        {
            // The environment selected in settings decides which environment the app talks to.
            return new MeldeVanApp(_settings.Environment, context, _internalSettings, _serializerOptions);
        }

        /// <summary>
        /// Builds the logging services used both by Main and by the container: a filtered provider
        /// that sends logs to Application Insights, plus a TelemetryClient singleton.
        /// </summary>
        private static IServiceCollection GetLoggingServices(IInfrastructureSettings infrastructureSettings, ITelemetryInitializer telemetryInitializer, IMeldeVanSettings meldeVanSettings)
        {
            var services = new ServiceCollection()
                .AddLogging(loggingBuilder =>
                {
                    _ = loggingBuilder
                        // NOTE: filter on programmatic level overrides all declarative settings in ApplicationInsightsLoggerProvider
                        .AddFilter<FilteringApplicationInsightsLoggerProvider>(level => level >= GetDynamicLogLevel(meldeVanSettings))
                        .AddApplicationInsightsWithFilter(config =>
                        {
                            config.ConnectionString = $"InstrumentationKey={infrastructureSettings.InstrumentationKey};";
                            config.TelemetryInitializers.Add(telemetryInitializer);
                            // An empty instrumentation key turns telemetry off, so nothing is
                            // sent.
                            config.DisableTelemetry = string.IsNullOrEmpty(infrastructureSettings.InstrumentationKey);
                            // A buffer capacity of 1 makes each telemetry item leave the buffer at
                            // once instead of waiting for a batch.
                            config.TelemetryChannel = new ServerTelemetryChannel() { MaxTelemetryBufferCapacity = 1 };
                        }, _ => { }, info => info.Exception is not System.Drawing.Printing.InvalidPrinterException);
                });
            _ = services.AddSingleton(provider =>
            {
                // NOTE: necessary when not using AddApplicationInsightsTelemetryWorkerService (see https://github.com/microsoft/ApplicationInsights-dotnet/issues/2584)
                var configuration = provider.GetService<IOptions<TelemetryConfiguration>>().Value;
                // Main resolves this client to track the START event and check whether telemetry
                // is enabled.
                var client = new TelemetryClient(configuration);
                return client;
            });
            return services;
        }

        /// <summary>
        /// Sets process-wide DevExpress and WinForms defaults; it runs once, before the shell is
        /// created, and uses the culture already set.
        /// </summary>
        private static void ConfigureWinForms()
        {
            PrintDialogRunner.Instance = new SystemPrintDialogRunner();
            // Exceptions raised while updating rows are not caught by the data controller and
            // propagate instead.
            DataControllerBase.CatchRowUpdatedExceptions = false;
            // Each localizer is replaced with a resource-based one, so DevExpress texts follow the
            // UI culture set in Main.
            GridLocalizer.Active = new XtraGridLocalizationRes();
            Localizer.Active = new XtraEditorsLocalizationRes();
            PreviewLocalizer.Active = new XtraPrintingLocalizationRes();
            WizardLocalizer.Active = new XtraWizardLocalizationRes();
            XtraResXLocalizer<DockManagerStringId>.Active = new XtraBarsDockingLocalizationRes();
            TreeListLocalizer.Active = new XtraTreeListLocalizationRes();
            DevExpress.Dialogs.Core.Localization.DialogsLocalizer.Active = new DialogsCoreLocalizationRes();
            // Accessing a control from a thread other than its UI thread throws, which is why
            // InvokeAction marshals UI calls.
            Control.CheckForIllegalCrossThreadCalls = true;

            // Each DPI-aware mode and the GDI-scaled mode call a DPI setup method; Unaware leaves
            // the default, which is DPI unaware.
            switch (_settings.DpiMode)
            {
                case MeldeVanSettings.HighDpiMode.System:
                    WindowsFormsSettings.SetDPIAware();
                    break;
                case MeldeVanSettings.HighDpiMode.PerMonitorV2:
                    WindowsFormsSettings.SetPerMonitorDpiAware();
                    break;
                case MeldeVanSettings.HighDpiMode.DpiUnawareGdiScaled:
                    System.Windows.Forms.Application.SetHighDpiMode(System.Windows.Forms.HighDpiMode.DpiUnawareGdiScaled);
                    break;
                default:
                    break;
            }

            // Forces DirectX painting, traces paint API diagnostics, and applies the WXI Compact
            // skin to every form.
            WindowsFormsSettings.ForceDirectXPaint();
            WindowsFormsSettings.ForcePaintApiDiagnostics(PaintApiDiagnosticsLevel.Trace, null);
            UserLookAndFeel.Default.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Skin;
            UserLookAndFeel.Default.SetSkinStyle(DevExpress.LookAndFeel.SkinStyle.WXICompact);

            // NOTE: Tooltips don't disappear when cursor is outside a target
            // https://supportcenter.devexpress.com/ticket/details/t327550/tooltipcontroller-shows-incorrect-behavior-after-setting-a-large-value-in-the
            ToolTipController.DefaultController.AutoPopDelay = 500000;

            // Remote-connection optimisation is turned on only for the two remote-session
            // protocols checked here.
            var protocol = Terminal.GetActiveProtocol();
            if (protocol == Protocol.CitrixHdx || protocol == Protocol.MicrosoftRdp)
                WindowsFormsSettings.OptimizeRemoteConnectionPerformance = DefaultBoolean.True;

            // Registers a custom function for use in DevExpress criteria and filter expressions.
            CriteriaOperator.RegisterCustomFunction(new GetEnumNameFunction());
        }

        private static SemVersion GetSemVersion()
        {
            // The entry assembly's informational version must be a strict semantic version; a
            // value such as "1.2" has no patch number, makes Parse throw, and Main does not catch
            // that.
            var info = Assembly.GetEntryAssembly().GetAssemblyInformationalVersion();
            return SemVersion.Parse(info, SemVersionStyles.Strict);
        }

        /// <summary>
        /// Called when the licence, sign-in or server is refused, and on the tenant,
        /// inactive-account and new-installation paths.
        /// </summary>
        public void StopApplication()
        {
            WinApp.Exit();
        }

        /// <summary>
        /// The optional args are passed to the restarted process, as the tenant dialog does with -t
        /// or -s.
        /// </summary>
        public void RestartApplication(string? args = null)
        {
            WinApp.Restart(args);
        }

        /// <summary>
        /// A debugger always turns error reporting off, and so does a user who has not allowed
        /// error reports; otherwise only errors and worse are sent.
        /// </summary>
        private static LogLevel GetDynamicLogLevel(IMeldeVanSettings settings)
        {
            if (Debugger.IsAttached)
                return LogLevel.None;
            if (!settings.SendErrorReports)
                return LogLevel.None;
            return LogLevel.Error;
        }
    }
}
