/*
 * Kills the process named after the tray assembly's file and waits for it to exit; when no such
 * process runs, Close does nothing.
 */
using System.Diagnostics;

namespace Misazo.MeldeVan.Svc.Services;

public static class Tray
{
    public static void Close()
    {
        using var tray = GetTrayProcess();

        if (tray == null)
            return;

        tray.Kill();
        tray.WaitForExit();
    }

    private static Process? GetTrayProcess()
    {
        var processName = Path.GetFileNameWithoutExtension(typeof(Svc.Tray.TrayContext).Assembly.Location);
        var processList = Process.GetProcessesByName(processName);

        // Only the first process with that name is returned and killed.
        return processList.Length == 0 ? null : processList.FirstOrDefault();
    }
}
