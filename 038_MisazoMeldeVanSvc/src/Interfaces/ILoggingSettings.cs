/*
 * Config.Net settings interface whose instrumentation key falls back to its declared default when
 * unset.
 */
using Config.Net;

namespace Misazo.MeldeVan.Svc.Interfaces
{
    public interface ILoggingSettings
    {

        [Option(DefaultValue = "00000000-0000-0000-0000-000000000000")]
        string ApplicationInsightsInstrumentationKey { get; }
    }
}
