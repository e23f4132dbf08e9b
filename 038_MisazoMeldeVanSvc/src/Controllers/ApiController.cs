/*
 * Authorized service-control endpoints for the running Windows service. Restart goes through a
 * restart helper using the configured service name, Stop goes through the Topshelf host, Status is
 * a bare probe, and Services opens the Services console. The host control and settings come
 * through the constructor, so the container must supply them for any action to run.
 */
using System;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Mvc;
using System.Diagnostics;
using Topshelf;
using Topshelf.Runtime;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Svc.Services;

namespace Misazo.MeldeVan.Svc.Controllers
{
    [Authorize]
    public class ApiController : Controller
    {
        /// <summary>
        /// Topshelf handle that Stop uses to end the service from inside the process.
        /// </summary>
        private HostControl _host;
        private HostSettings _settings;
        private Microsoft.Extensions.Logging.ILogger<ApiController> _logger;

        public ApiController(HostControl host, HostSettings settings, ILogger<ApiController> logger)
        {
            this._host = host;
            this._settings = settings;
            this._logger = logger;
        }

        /// <summary>
        /// Any exception from the restart helper is logged and turned into 400; otherwise the
        /// caller gets 200.
        /// </summary>
        public IActionResult Restart()
        {
            try
            {
                ServiceProcess.Restart(this._settings.ServiceName);
            }
            catch (Exception e)
            {
                this._logger.LogError(e, "Failed to restart service");
                return this.BadRequest();
            }

            return this.Ok();
        }

        public IActionResult Stop()
        {
            // The 200 is sent only after the stop request returns, so a client may or may not see
            // it, depending on how fast the host shuts down.
            this._host.Stop();

            return this.Ok();
        }

        public IActionResult Status()
        {
            // Always 200 with no body, so any reply means the service answered and the caller
            // passed authorization.
            return this.Ok();
        }

        public IActionResult Services()
        {
            // Starts the console on the machine running the service, not on the browser's machine,
            // and does not wait for it.
            Process.Start(new ProcessStartInfo { FileName = "mmc", Arguments = "services.msc" });
            return this.Ok();
        }
    }
}
