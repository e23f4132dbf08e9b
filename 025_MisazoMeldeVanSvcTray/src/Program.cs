/*
 * Launches the tray app only when no other process shares its name, then wires a Trace-level
 * console logger into a TrayContext whose message loop runs until it exits.
 */
using System.Diagnostics;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Misazo.MeldeVan.Svc.Tray;

static class Program {
    [STAThread]
    static void Main() {
        // The count includes this process, so more than one means another is running.
        if (Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1) {
            return;
        }

        ServiceProvider serviceProvider = new ServiceCollection()
            .AddLogging(static configure => configure.AddConsole().SetMinimumLevel(LogLevel.Trace))
            .BuildServiceProvider();

        ILogger<TrayContext> logger = serviceProvider.GetRequiredService<ILogger<TrayContext>>();
        ApplicationConfiguration.Initialize();
        Application.Run(new TrayContext(logger));
    }
}
