/*
 * Keeps a tray icon whose menu opens the local web address, restarts the Windows service, or
 * exits. The address also opens once at construction. Restart runs on the UI thread and blocks it
 * while the service stops and starts.
 */
using System.Diagnostics;
using System.ServiceProcess;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Images.Properties;

namespace Misazo.MeldeVan.Svc.Tray;

public class TrayContext: ApplicationContext {
    private readonly ILogger<TrayContext> _logger;
    private readonly NotifyIcon _trayIcon;

    private const string ServiceName = "MeldeVan.Svc";
    private const string DefaultUrl = "http://localhost:55001/";

    public TrayContext(ILogger<TrayContext> logger) {
        _logger = logger;
        _trayIcon = new NotifyIcon {
            Icon = Resources.meldevan,
            ContextMenuStrip = new ContextMenuStrip(),
            Visible = true
        };
        _trayIcon.ContextMenuStrip.Items.Add(Properties.Resources.Open, null, (_, _) => Open(DefaultUrl));
        _trayIcon.ContextMenuStrip.Items.Add(Properties.Resources.Restart, null, Restart);
        _trayIcon.ContextMenuStrip.Items.Add(Properties.Resources.Exit, null, Exit);
        Open(DefaultUrl);
    }

    private void Open(string url) {
        try {
            // cmd's start passes the URL to the default handler, and CreateNoWindow hides the
            // console.
            Process.Start(new ProcessStartInfo("cmd", $"/c start {url}") { CreateNoWindow = true });
        }
        catch (Exception e) {
            _logger.LogError(e, $"Could not start {ServiceName} service.");
        }
    }

    private static void Restart(object sender, EventArgs e) {
        using var serviceController = new ServiceController(ServiceName);
        // Only a running or starting service is restarted; any other state returns without action.
        if (!serviceController.Status.Equals(ServiceControllerStatus.Running) &&
            !serviceController.Status.Equals(ServiceControllerStatus.StartPending)) {
            return;
        }
        serviceController.Stop();
        // Start is issued only after Stopped is reached, and neither wait has a timeout.
        serviceController.WaitForStatus(ServiceControllerStatus.Stopped);
        serviceController.Start();
        serviceController.WaitForStatus(ServiceControllerStatus.Running);
    }

    private void Exit(object sender, EventArgs e) {
        // Hiding the icon first removes it from the tray instead of leaving it until hovered.
        _trayIcon.Visible = false;
        Application.Exit();
    }
}
