/*
 * Ends the application, optionally starting its executable again. With a WinForms message loop
 * running, Exit asks the loop to close and then runs the action; without one, it runs the action
 * and kills the process at once.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace Misazo.MeldeVan.Shared.Utilities;

public static class WinApp
{
    public static void Restart(string args = null)
    {
        var startInfo = new ProcessStartInfo { FileName = System.Windows.Forms.Application.ExecutablePath };
        // Blank or null arguments are not passed, so the new instance starts with none.
        if (!string.IsNullOrWhiteSpace(args))
        {
            startInfo.Arguments = args;
        }

        Exit(() =>
        {
            Process.Start(startInfo);
        });
    }

    public static void Exit()
    {
        Exit(null);
    }

    private static void Exit(Action action)
    {
        if (System.Windows.Forms.Application.MessageLoop)
        {
            System.Windows.Forms.Application.Exit();
            action?.Invoke();
        }
        else
        {
            action?.Invoke();
            Process.GetCurrentProcess().Kill();
        }
    }
}
