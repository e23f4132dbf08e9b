using System.Security.Cryptography;
using System.Text;

namespace Misazo.MeldeVan.Svc.Logging;

public partial class Telemetry
{
    /// <summary>
    /// A stable, anonymous id of this machine: the hex SHA-256 of the machine name, so every run on
    /// the same machine reports the same device and the name itself is not sent.
    /// </summary>
    private static string GetDeviceId()
    {
        var hash = SHA256.HashData(Encoding.UTF8.GetBytes(Environment.MachineName));
        return Convert.ToHexString(hash);
    }
}
