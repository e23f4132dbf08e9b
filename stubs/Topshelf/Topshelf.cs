// Stand-in for package Topshelf (written from the callers): HostFactory records the host
// configuration, and Host.Run() runs the service in the console: service factory, BeforeStarting,
// Start, AfterStarting, wait for Ctrl+C / SIGTERM / HostControl.Stop(), BeforeStopping, Stop,
// AfterStopping. Windows-service installation and recovery settings are recorded and do nothing.
using System.Runtime.InteropServices;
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
            return new ConsoleHost(configurator);
        }

        public static TopshelfExitCode Run(Action<HostConfigurator> configureCallback) => New(configureCallback).Run();
    }

    public sealed class HostConfigurator : HostSettings
    {
        public string ServiceName { get; private set; } = AppDomain.CurrentDomain.FriendlyName;
        public string DisplayName { get; private set; } = AppDomain.CurrentDomain.FriendlyName;
        public string Description { get; private set; } = string.Empty;
        public bool RunsAsLocalSystem { get; private set; }
        public bool StartsAutomatically { get; private set; }
        public ServiceRecoveryConfigurator? Recovery { get; private set; }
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
        public int RestartDelayInMinutes { get; private set; }
        public bool CrashOnly { get; private set; }
        public int ResetPeriodInDays { get; private set; }

        public void RestartService(int delayInMinutes) => RestartDelayInMinutes = delayInMinutes;
        public void OnCrashOnly() => CrashOnly = true;
        public void SetResetPeriod(int days) => ResetPeriodInDays = days;
    }

    internal sealed class ConsoleHost(HostConfigurator configuration) : Host, HostControl
    {
        private readonly ManualResetEventSlim _stopRequested = new();

        public void Stop() => _stopRequested.Set();

        public TopshelfExitCode Run()
        {
            try
            {
                var service = configuration.Factory?.Invoke(configuration)
                              ?? throw new InvalidOperationException("No service was configured.");
                var callbacks = configuration.Callbacks;

                using var interrupt = PosixSignalRegistration.Create(PosixSignal.SIGINT, OnSignal);
                using var terminate = PosixSignalRegistration.Create(PosixSignal.SIGTERM, OnSignal);

                callbacks.BeforeStarting?.Invoke(this);
                if (!service.Start(this))
                    return TopshelfExitCode.StartServiceFailed;
                callbacks.AfterStarting?.Invoke(this);
                Console.WriteLine($"The {configuration.ServiceName} service is now running, press Control+C to exit.");

                _stopRequested.Wait();

                callbacks.BeforeStopping?.Invoke(this);
                if (!service.Stop(this))
                    return TopshelfExitCode.StopServiceFailed;
                callbacks.AfterStopping?.Invoke(this);
                return TopshelfExitCode.Ok;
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
}
