/*
 * Copies the values that the Telemetry base class computes once onto each Application Insights
 * item, so all items from one instance share one session id.
 */
using Microsoft.ApplicationInsights.Extensibility;

namespace Misazo.MeldeVan.Svc.Logging;

public class ExtendedTelemetryInitializer : Telemetry, ITelemetryInitializer
{
    public void Initialize(Microsoft.ApplicationInsights.Channel.ITelemetry telemetry)
    {
        telemetry.Context.Session.Id = SessionId.ToString();
        telemetry.Context.Component.Version = ProductVersion;
        telemetry.Context.Device.Id = DeviceId;
        telemetry.Context.Device.OperatingSystem = OperatingSystem;

        telemetry.Context.GlobalProperties["ProcessArchitecture"] = ProcessArchitecture;
        telemetry.Context.GlobalProperties["Framework"] = Framework;
        telemetry.Context.GlobalProperties["CompatibleDbVersion"] = CompatibleDbVersion.ToString();
        // DeviceId is written twice: here as a custom property and above as the device context id.
        telemetry.Context.GlobalProperties["DeviceId"] = DeviceId;
    }
}
