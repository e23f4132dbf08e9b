/*
 * Runs the generic host as a Topshelf service: Start starts the host, Stop shuts it down, and a
 * flag tells a service stop apart from the host stopping by itself.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.VisualStudio.Threading;
using Topshelf;

namespace Misazo.MeldeVan.Svc
{
    public class WebAppControl : ServiceControl
    {
        private IHost _webHost;
        private JoinableTaskContext _taskContext;
        private Microsoft.Extensions.Logging.ILogger _logger;

        public WebAppControl(IHost webHost, JoinableTaskContext taskContext, Microsoft.Extensions.Logging.ILogger logger)
        {
            _webHost = webHost;
            _taskContext = taskContext;
            _logger = logger;
        }

        public bool Start(HostControl hostControl)
        {
            // When the host stops on its own, this callback asks Topshelf to stop the service too;
            // once Stop has set the flag it does nothing.
            _webHost.Services.GetRequiredService<IHostApplicationLifetime>()
                                .ApplicationStopped.Register(() =>
                                {
                                    if (!_stopRequestedByWindows)
                                        hostControl.Stop();
                                });

            _webHost.Start();
            return true;
        }

        private bool _stopRequestedByWindows = false;

        public bool Stop(HostControl hostControl)
        {
            // Set first because StopAsync raises ApplicationStopped, which would otherwise call
            // hostControl.Stop during this stop.
            _stopRequestedByWindows = true;

            _logger.LogInformation("Stop() called");
            try
            {
                // JoinableTaskFactory.Run blocks on the async stop from this synchronous Topshelf
                // callback.
                _taskContext.Factory.Run(() => _webHost.StopAsync());
                _webHost.Dispose();
                return true;
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Failed to stop the web host");
                return false;
            }
        }
    }
}
