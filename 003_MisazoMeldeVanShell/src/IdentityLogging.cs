using Microsoft.Extensions.Logging;

namespace Misazo.MeldeVan.Shell
{
    /// <summary>
    /// Passes the sign-in library's log lines to the program's logger; lines that contain personal
    /// data are not written.
    /// </summary>
    internal sealed class IdentityLogging(ILogger logger)
    {
        public void LogCallback(Microsoft.Identity.Client.LogLevel level, string message, bool containsPii)
        {
            if (containsPii)
                return;

            logger.Log(level switch
            {
                Microsoft.Identity.Client.LogLevel.Error => LogLevel.Error,
                Microsoft.Identity.Client.LogLevel.Warning => LogLevel.Warning,
                Microsoft.Identity.Client.LogLevel.Info => LogLevel.Information,
                _ => LogLevel.Debug,
            }, "{Message}", message);
        }
    }
}
