// Stand-in for package Topshelf (written from the callers): HostFactory records the host
// configuration, and Host.Run() acts on the command line. "install" and "uninstall" register and
// remove the Windows service through sc.exe with the configured name, display name, description,
// start mode, account and recovery, then call AfterInstall / AfterUninstall; "start" and "stop"
// control the installed service through ServiceController. Started by the service manager, the
// service runs as a ServiceBase; otherwise in the console until Ctrl+C / SIGTERM /
// HostControl.Stop(). Both call the service factory, BeforeStarting, Start, AfterStarting, and on
// stopping BeforeStopping, Stop, AfterStopping.
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using System.ServiceProcess;
using Topshelf.Runtime;

namespace Topshelf.Runtime
{
    public interface HostSettings
    {
        string ServiceName { get; }
        string DisplayName { get; }
        string Description { get; }
    }
}

namespace Topshelf
{
    /// <summary>
    /// Only these values exist here. Installing a service that already exists, starting or stopping
    /// one that is missing, or running without administrator rights ends as AbnormalExit, because
    /// sc.exe or ServiceController fails. Topshelf reports such cases with codes of their own, such
    /// as ServiceAlreadyInstalled and ServiceNotInstalled.
    /// </summary>
    public enum TopshelfExitCode
    {
        Ok = 0,
        AbnormalExit = 1,
        StartServiceFailed = 5,
        StopServiceFailed = 6,
        UnhandledServiceException = 8
    }

    public interface HostControl
    {
        void Stop();
    }

    public interface ServiceControl
    {
        bool Start(HostControl hostControl);
        bool Stop(HostControl hostControl);
    }

    public interface Host
    {
        TopshelfExitCode Run();
    }

    public static class HostFactory
    {
        public static Host New(Action<HostConfigurator> configureCallback)
        {
            var configurator = new HostConfigurator();
            configureCallback(configurator);
            // Only the first argument is read, as a verb. Topshelf's command-line options such as
            // -servicename or --autostart are ignored here, and any other first argument simply
            // runs the service.
            var verb = Environment.GetCommandLineArgs().Skip(1).FirstOrDefault()?.ToLowerInvariant();
            if (verb is "install" or "uninstall" or "start" or "stop")
                return new CommandHost(configurator, verb);
            // A service started by the service manager has no interactive window station.
            if (OperatingSystem.IsWindows() && !Environment.UserInteractive)
                return new WindowsServiceHost(configurator);
            return new ConsoleHost(configurator);
        }
    }

    public sealed class HostConfigurator : HostSettings
    {
        public string ServiceName { get; private set; } = AppDomain.CurrentDomain.FriendlyName;
        public string DisplayName { get; private set; } = AppDomain.CurrentDomain.FriendlyName;
        public string Description { get; private set; } = string.Empty;
        internal bool RunsAsLocalSystem { get; private set; }
        internal bool StartsAutomatically { get; private set; }
        internal ServiceRecoveryConfigurator? Recovery { get; private set; }
        internal Action<Exception>? ExceptionCallback { get; private set; }
        internal Action? AfterInstallCallback { get; private set; }
        internal Action? AfterUninstallCallback { get; private set; }
        internal Func<HostSettings, ServiceControl>? Factory { get; private set; }
        internal ServiceCallbacks Callbacks { get; private set; } = new();

        public void RunAsLocalSystem() => RunsAsLocalSystem = true;
        public void StartAutomatically() => StartsAutomatically = true;
        public void SetServiceName(string name) => ServiceName = name;
        public void SetDisplayName(string name) => DisplayName = name;
        public void SetDescription(string description) => Description = description;
        public void OnException(Action<Exception> callback) => ExceptionCallback = callback;
        public void AfterInstall(Action callback) => AfterInstallCallback = callback;
        public void AfterUninstall(Action callback) => AfterUninstallCallback = callback;

        public void EnableServiceRecovery(Action<ServiceRecoveryConfigurator> configure)
        {
            Recovery = new ServiceRecoveryConfigurator();
            configure(Recovery);
        }

        public void Service<T>(Func<HostSettings, T> serviceFactory, Action<ServiceConfigurator<T>> configure)
            where T : class, ServiceControl
        {
            Factory = serviceFactory;
            var configurator = new ServiceConfigurator<T>();
            configure(configurator);
            Callbacks = configurator.Callbacks;
        }
    }

    internal sealed class ServiceCallbacks
    {
        public Action<HostControl>? BeforeStarting, AfterStarting, BeforeStopping, AfterStopping;
    }

    public sealed class ServiceConfigurator<T> where T : class, ServiceControl
    {
        internal ServiceCallbacks Callbacks { get; } = new();

        public void BeforeStartingService(Action<HostControl> callback) => Callbacks.BeforeStarting = callback;
        public void AfterStartingService(Action<HostControl> callback) => Callbacks.AfterStarting = callback;
        public void BeforeStoppingService(Action<HostControl> callback) => Callbacks.BeforeStopping = callback;
        public void AfterStoppingService(Action<HostControl> callback) => Callbacks.AfterStopping = callback;
    }

    public sealed class ServiceRecoveryConfigurator
    {
        internal int RestartDelayInMinutes { get; private set; }
        internal bool CrashOnly { get; private set; }
        internal int ResetPeriodInDays { get; private set; }

        /// <summary>
        /// Only one restart delay is kept, so a later call replaces an earlier one and sc.exe gets
        /// a single restart action; in Topshelf, repeated RestartService calls set separate actions
        /// for the first, second and later failures.
        /// </summary>
        public void RestartService(int delayInMinutes) => RestartDelayInMinutes = delayInMinutes;
        public void OnCrashOnly() => CrashOnly = true;
        public void SetResetPeriod(int days) => ResetPeriodInDays = days;
    }

    /// <summary>Creates the configured service and starts and stops it with the configured callbacks.</summary>
    internal sealed class ServiceRunner(HostConfigurator configuration)
    {
        private ServiceControl? _service;

        public bool Start(HostControl hostControl)
        {
            _service = configuration.Factory?.Invoke(configuration)
                       ?? throw new InvalidOperationException("No service was configured.");
            configuration.Callbacks.BeforeStarting?.Invoke(hostControl);
            if (!_service.Start(hostControl))
                return false;
            configuration.Callbacks.AfterStarting?.Invoke(hostControl);
            return true;
        }

        public bool Stop(HostControl hostControl)
        {
            configuration.Callbacks.BeforeStopping?.Invoke(hostControl);
            if (!_service!.Stop(hostControl))
                return false;
            configuration.Callbacks.AfterStopping?.Invoke(hostControl);
            return true;
        }
    }

    internal sealed class ConsoleHost(HostConfigurator configuration) : Host, HostControl
    {
        private readonly ManualResetEventSlim _stopRequested = new();

        public void Stop() => _stopRequested.Set();

        public TopshelfExitCode Run()
        {
            try
            {
                var runner = new ServiceRunner(configuration);

                using var interrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, OnSignal);
                using var terminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, OnSignal);

                if (!runner.Start(this))
                    return TopshelfExitCode.StartServiceFailed;
                Console.WriteLine($"The {configuration.ServiceName} service is now running, press Control+C to exit.");

                _stopRequested.Wait();

                return runner.Stop(this) ? TopshelfExitCode.Ok : TopshelfExitCode.StopServiceFailed;
            }
            catch (Exception ex)
            {
                configuration.ExceptionCallback?.Invoke(ex);
                return TopshelfExitCode.UnhandledServiceException;
            }
        }

        private void OnSignal(PosixSignalContext context)
        {
            context.Cancel = true;
            Stop();
        }
    }

    /// <summary>
    /// Runs under the service manager. HostControl.Stop() calls ServiceBase.Stop(), which stops the
    /// service through OnStop, on another thread, so that a request asking for the stop can end.
    /// </summary>
    [SupportedOSPlatform("windows")]
    internal sealed class WindowsServiceHost : ServiceBase, Host, HostControl
    {
        private readonly HostConfigurator _configuration;
        private readonly ServiceRunner _runner;
        private TopshelfExitCode _exitCode = TopshelfExitCode.Ok;

        public WindowsServiceHost(HostConfigurator configuration)
        {
            _configuration = configuration;
            _runner = new ServiceRunner(configuration);
            ServiceName = configuration.ServiceName;
        }

        public TopshelfExitCode Run()
        {
            ServiceBase.Run(this);
            return _exitCode;
        }

        void HostControl.Stop() => Task.Run(Stop);

        protected override void OnStart(string[] args) => Call(() => _runner.Start(this), TopshelfExitCode.StartServiceFailed);

        protected override void OnStop() => Call(() => _runner.Stop(this), TopshelfExitCode.StopServiceFailed);

        /// <summary>A failed start or stop is reported to the service manager by the exit code and the exception.</summary>
        private void Call(Func<bool> step, TopshelfExitCode failure)
        {
            try
            {
                if (step())
                    return;
                _exitCode = failure;
            }
            catch (Exception ex)
            {
                _configuration.ExceptionCallback?.Invoke(ex);
                _exitCode = TopshelfExitCode.UnhandledServiceException;
            }

            ExitCode = (int)_exitCode;
            throw new InvalidOperationException($"The {_configuration.ServiceName} service failed ({_exitCode}).");
        }
    }

    /// <summary>The install, uninstall, start and stop verbs.</summary>
    internal sealed class CommandHost(HostConfigurator configuration, string verb) : Host
    {
        public TopshelfExitCode Run()
        {
            try
            {
                if (!OperatingSystem.IsWindows())
                    throw new PlatformNotSupportedException($"'{verb}' needs the Windows service manager.");

                switch (verb)
                {
                    case "install":
                        Install();
                        configuration.AfterInstallCallback?.Invoke();
                        break;
                    case "uninstall":
                        Control(start: false);
                        Sc("delete", configuration.ServiceName);
                        configuration.AfterUninstallCallback?.Invoke();
                        break;
                    default:
                        Control(start: verb == "start");
                        break;
                }

                return TopshelfExitCode.Ok;
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                configuration.ExceptionCallback?.Invoke(ex);
                return TopshelfExitCode.AbnormalExit;
            }
        }

        private void Install()
        {
            var name = configuration.ServiceName;
            var create = new List<string>
            {
                "create", name, "binPath=", $"\"{Environment.ProcessPath}\"", "DisplayName=", configuration.DisplayName,
                "start=", configuration.StartsAutomatically ? "auto" : "demand"
            };
            if (configuration.RunsAsLocalSystem)
                create.AddRange(["obj=", "LocalSystem"]);
            Sc([.. create]);
            Sc("description", name, configuration.Description);

            if (configuration.Recovery is { } recovery)
            {
                var resetSeconds = TimeSpan.FromDays(recovery.ResetPeriodInDays).TotalSeconds;
                var delayMilliseconds = TimeSpan.FromMinutes(recovery.RestartDelayInMinutes).TotalMilliseconds;
                Sc("failure", name, "reset=", $"{resetSeconds}", "actions=", $"restart/{delayMilliseconds}");
                // Recovery also after a stop with an error, unless it is for crashes only.
                Sc("failureflag", name, recovery.CrashOnly ? "0" : "1");
            }
        }

        /// <summary>Starts the installed service, or stops it unless it is stopped already.</summary>
        [SupportedOSPlatform("windows")]
        private void Control(bool start)
        {
            using var service = new ServiceController(configuration.ServiceName);
            if (start)
            {
                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running);
            }
            else if (service.Status != ServiceControllerStatus.Stopped)
            {
                service.Stop();
                service.WaitForStatus(ServiceControllerStatus.Stopped);
            }
        }

        private static void Sc(params string[] arguments)
        {
            var startInfo = new ProcessStartInfo("sc.exe") { UseShellExecute = false };
            foreach (var argument in arguments)
                startInfo.ArgumentList.Add(argument);
            using var process = Process.Start(startInfo)!;
            process.WaitForExit();
            if (process.ExitCode != 0)
                throw new InvalidOperationException($"sc.exe {arguments[0]} {arguments[1]} failed with exit code {process.ExitCode}.");
        }
    }
}
