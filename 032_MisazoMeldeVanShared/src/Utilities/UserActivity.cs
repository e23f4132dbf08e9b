/*
 * Reads the tick count of the session's last keyboard or mouse input through GetLastInputInfo,
 * either raw or as milliseconds elapsed since then.
 */
using System;
using System.Runtime.InteropServices;

// ReSharper disable InconsistentNaming

namespace Misazo.MeldeVan.Shared.Utilities;

public class UserActivity
{
    [DllImport("User32.dll")]
    private static extern bool GetLastInputInfo(ref LastInputInfo plii);

    [DllImport("Kernel32.dll")]
    private static extern uint GetLastError();

    public static uint GetIdleTime()
    {
        // CbSize must hold the struct size before the call.
        var lastInputInfo = new LastInputInfo { CbSize = (uint)Marshal.SizeOf(new LastInputInfo()) };
        GetLastInputInfo(ref lastInputInfo);
        // Tick counts wrap at 2^32 ms; uint subtraction stays correct across one wrap, e.g. 5 −
        // 4294967290 gives 11.
        return ((uint)Environment.TickCount - lastInputInfo.DwTime);
    }

    public static long GetLastInputTime()
    {
        var lastInputInfo = new LastInputInfo { CbSize = (uint)Marshal.SizeOf(new LastInputInfo()) };
        if (!GetLastInputInfo(ref lastInputInfo))
        {
            // The exception message is the numeric Win32 error code.
            throw new Exception(GetLastError().ToString());
        }

        return lastInputInfo.DwTime;
    }
}
