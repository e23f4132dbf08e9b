/*
 * Runs once as a hosted background service: ExecuteAsync returns after a single check. Any failure
 * other than cancellation is logged as a warning and never stops the host.
 */
using System.Diagnostics;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;

namespace Misazo.MeldeVan.Infrastructure.HostedServices;

/// <summary>
/// Asks the installer's updater (Updater.exe beside the program) once at start whether updates are
/// available; "/justcheck" exits with 0 when there are. Then NewUpdatesAvailableArgs is published.
/// </summary>
public class AdvancedInstallerUpdater : BackgroundService
{
    private readonly ISpecialFolder _specialFolder;
    private readonly IEventAggregator _events;
    private readonly ILogger _logger;

    public AdvancedInstallerUpdater(ISpecialFolder specialFolder, IEventAggregator events, ILogger<AdvancedInstallerUpdater> logger)
    {
        _specialFolder = specialFolder;
        _events = events;
        _logger = logger;
    }

    protected override async Task ExecuteAsync(CancellationToken stoppingToken)
    {
        var updater = _specialFolder.ExecutablePath("Updater.exe");
        // A missing updater ends the check silently, with nothing logged.
        if (!File.Exists(updater))
        {
            return;
        }

        try
        {
            // Started without a shell or a window, so the check stays invisible.
            using var process = Process.Start(new ProcessStartInfo(updater, "/justcheck") { UseShellExecute = false, CreateNoWindow = true });
            if (process is null)
            {
                return;
            }

            // A shutdown cancels the wait, and the OperationCanceledException passes the filter
            // below.
            await process.WaitForExitAsync(stoppingToken).ConfigureAwait(false);
            // Any non-zero exit code publishes nothing.
            if (process.ExitCode == 0)
            {
                _events.Publish(new NewUpdatesAvailableArgs());
            }
        }
        catch (Exception ex) when (ex is not OperationCanceledException)
        {
            _logger.LogWarning(ex, "Update check failed");
        }
    }
}
