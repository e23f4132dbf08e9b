using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Misazo.MeldeVan.Shared.Extensions;
using Misazo.MeldeVan.Shared.Utilities;

namespace Misazo.MeldeVan.Infrastructure.Logging;

/// <summary>
/// What the desktop program reports about itself with every telemetry item: the session, the
/// machine, and the user, tenant and database once they are known.
/// </summary>
public class Telemetry
{
    private static readonly string[] SizeUnits = ["B", "KB", "MB", "GB", "TB"];

    public Guid SessionId { get; } = Guid.CreateVersion7();

    public string ProductVersion { get; set; } = Assembly.GetEntryAssembly()?.GetAssemblyVersion().ToString();

    /// <summary>
    /// "PerMachine" when the program runs from Program Files, else "PerUser".
    /// </summary>
    public string ApplicationDeployment { get; } =
        AppContext.BaseDirectory.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), StringComparison.OrdinalIgnoreCase)
        || AppContext.BaseDirectory.StartsWith(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86), StringComparison.OrdinalIgnoreCase)
            ? "PerMachine"
            : "PerUser";

    public string OperatingSystem { get; } = $"{RuntimeInformation.OSDescription};{RuntimeInformation.OSArchitecture}";

    public string ProcessArchitecture { get; } = RuntimeInformation.ProcessArchitecture.ToString();

    public string Framework { get; } = RuntimeInformation.FrameworkDescription;

    public string DeviceId { get; } = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(Environment.MachineName)));

    /// <summary>
    /// Console, RDP or Citrix, read when an item is sent.
    /// </summary>
    public string SessionProtocol => Terminal.GetActiveProtocol().ToString();

    /// <summary>
    /// The process's working set when an item is sent.
    /// </summary>
    public string MemoryUsage => BytesToString(Environment.WorkingSet);

    public string Culture { get; set; }

    public Guid? UserId { get; set; }

    public string Username { get; set; }

    public Guid? TenantId { get; set; }

    public string TenantName { get; set; }

    public Guid? LicenseNumber { get; set; }

    public string CompanyName { get; set; }

    public bool GeminiConnected => GeminiConnectedOrganizationId.HasValue;

    public Guid? GeminiConnectedOrganizationId { get; set; }

    public string SqlServerVersion { get; set; }

    public long? DatabaseVersion { get; set; }

    public string DatabaseSize { get; set; }

    public string DatabaseLogSize { get; set; }

    public string DatabaseRecoveryMode { get; set; }

    public string DatabaseCompatibilityLevel { get; set; }

    public string DatabaseCollation { get; set; }

    /// <summary>
    /// A byte count in the largest unit that keeps it at 1 or more, with one decimal (1536 gives
    /// "1.5 KB").
    /// </summary>
    public static string BytesToString(long bytes)
    {
        double value = bytes;
        int unit = 0;
        while (Math.Abs(value) >= 1024 && unit < SizeUnits.Length - 1)
        {
            value /= 1024;
            unit++;
        }

        return $"{value.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture)} {SizeUnits[unit]}";
    }
}
