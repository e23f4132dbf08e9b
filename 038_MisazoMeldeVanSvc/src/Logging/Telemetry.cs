/*
 * Gathers identifying details about the running process once, when an instance is constructed: a
 * new session id, the entry assembly version, the operating system, the process architecture, the
 * runtime description, the database version this build expects and a device id. Each value is
 * computed by a property initializer and does not change for that instance afterwards.
 */
using Microsoft.VisualBasic.Devices;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Runtime.InteropServices;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Svc.Logging;

public partial class Telemetry
{
    /// <summary>
    /// Version 7 GUIDs are time ordered, so later sessions sort after earlier ones, and each
    /// instance gets its own.
    /// </summary>
    public Guid SessionId { get; } = Guid.CreateVersion7();

    public string ProductVersion { get; } = GetProductVersion();

    public string OperatingSystem { get; } = GetOperatingSystem();

    public string ProcessArchitecture { get; } = GetProcessArchitecture();

    public string Framework { get; } = GetFramework();

    public long CompatibleDbVersion { get; } = GetCompatibleDbVersion();

    public string DeviceId { get; } = GetDeviceId();

    [SuppressMessage("Roslynator", "RCS1223:Mark publicly visible type with DebuggerDisplayAttribute.", Justification = "Already solved with ToString().")]
    private static string GetProductVersion()
    {
        return Assembly.GetEntryAssembly().GetAssemblyVersion().ToString();
    }

    [SuppressMessage("Roslynator", "RCS1223:Mark publicly visible type with DebuggerDisplayAttribute.", Justification = "Already solved with ToString().")]
    private static string GetOperatingSystem()
    {
        ComputerInfo info = new();
        var opArch = RuntimeInformation.OSArchitecture.ToString();
        // The three parts are joined with semicolons as full name;version;architecture, for
        // example "<name>;<version>;X64".
        return $"{info.OSFullName};{info.OSVersion};{opArch}";
    }

    [SuppressMessage("Roslynator", "RCS1223:Mark publicly visible type with DebuggerDisplayAttribute.", Justification = "Already solved with ToString().")]
    private static string GetProcessArchitecture()
    {
        return RuntimeInformation.ProcessArchitecture.ToString();
    }

    [SuppressMessage("Roslynator", "RCS1223:Mark publicly visible type with DebuggerDisplayAttribute.", Justification = "Already solved with ToString().")]
    private static string GetFramework()
    {
        return RuntimeInformation.FrameworkDescription;
    }

    /// <summary>
    /// This must return the same value as ActualVersion in CronJobExtensions, or telemetry reports
    /// a version other than the one GetApplicationDbContextFactory enforces.
    /// </summary>
    [SuppressMessage("Roslynator", "RCS1229:Use async/await when necessary.", Justification = "False positive.")]
    private static long GetCompatibleDbVersion()
    {
        /// UpdateVersion: Must be updated when a script updates ProAdmconfiguration.CompatibleDbVersion
        /// Similar code as in: Misazo.MeldeVan.App.cs.All\MeldeVan.Ui\Src\Interop\DatabaseVersionChecker.cs
        return 20251025194039L;
    }
}
