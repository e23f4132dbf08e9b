/*
 * Copies the values inherited from Telemetry onto every Application Insights item before it is
 * sent. The copied values are session, version, device, user and a set of global properties.
 * Version, device, operating system, architecture, protocol, framework and memory usage are always
 * written, even when empty. Optional values are written only when present, so a missing one leaves
 * its key unset instead of holding an empty string.
 */
using Microsoft.ApplicationInsights.Channel;
using Microsoft.ApplicationInsights.Extensibility;
using System;

namespace Misazo.MeldeVan.Infrastructure.Logging
{
    public class ExtendedTelemetryInitializer : Telemetry, ITelemetryInitializer
    {
        public void Initialize(ITelemetry telemetry)
        {
            // Extension: add session
            telemetry.Context.Session.Id = SessionId.ToString();

            // Extension: default properties
            telemetry.Context.GlobalProperties["ApplicationDeployment"] = ApplicationDeployment;
            // These assignments are unconditional, so a null inherited value overwrites anything
            // already set on the item's context.
            telemetry.Context.Component.Version = ProductVersion;
            telemetry.Context.Device.Id = DeviceId;
            telemetry.Context.Device.OperatingSystem = OperatingSystem;
            telemetry.Context.GlobalProperties["ProcessArchitecture"] = ProcessArchitecture;
            telemetry.Context.GlobalProperties["SessionProtocol"] = SessionProtocol;
            telemetry.Context.GlobalProperties["Framework"] = Framework;
            telemetry.Context.GlobalProperties["MemoryUsage"] = MemoryUsage;
            // A null UserId leaves User.Id as it was, because calling ToString on it would throw.
            if (UserId != null)
            {
                telemetry.Context.User.Id = UserId.ToString();
            }
            if (!string.IsNullOrEmpty(Username))
            {
                telemetry.Context.User.AuthenticatedUserId = Username;
            }
            // TenantId and LicenseNumber are checked for null, while the string values that follow
            // are checked for null or empty.
            if (TenantId != null) telemetry.Context.GlobalProperties["TenantId"] = TenantId.ToString();
            if (!string.IsNullOrEmpty(TenantName)) telemetry.Context.GlobalProperties["TenantName"] = TenantName;
            if (!string.IsNullOrEmpty(SqlServerVersion))
            {
                telemetry.Context.GlobalProperties["SqlServerVersion"] = SqlServerVersion;
            }
            if (LicenseNumber != null) telemetry.Context.GlobalProperties["LicenseNumber"] = LicenseNumber.ToString();
            if (DatabaseVersion != null)
            {
                telemetry.Context.GlobalProperties["DatabaseVersion"] = DatabaseVersion.ToString();
            }

            if (!string.IsNullOrEmpty(DatabaseSize))
                telemetry.Context.GlobalProperties["DatabaseSize"] = DatabaseSize;

            if (!string.IsNullOrEmpty(DatabaseLogSize))
                telemetry.Context.GlobalProperties["DatabaseLogSize"] = DatabaseLogSize;

            if (!string.IsNullOrEmpty(DatabaseRecoveryMode))
                telemetry.Context.GlobalProperties["DatabaseRecoveryMode"] = DatabaseRecoveryMode;

            if (!string.IsNullOrEmpty(DatabaseCompatibilityLevel))
                telemetry.Context.GlobalProperties["DatabaseCompatibilityLevel"] = DatabaseCompatibilityLevel;

            if (!string.IsNullOrEmpty(DatabaseCollation))
                telemetry.Context.GlobalProperties["DatabaseCollation"] = DatabaseCollation;

            // DeviceId is written both to Device.Id above and as a global property, so the same
            // value appears in two places on each item.
            telemetry.Context.GlobalProperties["DeviceId"] = DeviceId;
            // bool.ToString writes "True" or "False", so this key is present on every item,
            // whether or not a connection exists.
            telemetry.Context.GlobalProperties["GeminiConnected"] = GeminiConnected.ToString();
            if (GeminiConnected)
                telemetry.Context.GlobalProperties["GeminiConnectedOrganizationId"] = GeminiConnectedOrganizationId?.ToString();


            // The key differs from the member name: Culture is reported as "UserInterfaceCulture".
            if (!string.IsNullOrEmpty(Culture))
                telemetry.Context.GlobalProperties["UserInterfaceCulture"] = Culture;

            if (!string.IsNullOrEmpty(CompanyName))
                telemetry.Context.GlobalProperties["CompanyName"] = CompanyName;
        }
    }
}
