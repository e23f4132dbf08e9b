using Config.Net;

namespace Misazo.MeldeVan.Infrastructure.Settings;

/// <summary>
/// Fixed addresses and keys of the services the program uses (built with Config.Net; the defaults
/// apply unless a store overrides them).
/// </summary>
public interface IInfrastructureSettings
{
    [Option(DefaultValue = "https://license-function.example/api/ValidateLicenseFunction")]
    string LicenseService { get; }

    [Option(DefaultValue = "https://help.example/meldevan")]
    string OnlineHelpUri { get; }

    [Option(DefaultValue = "https://help.example/meldevan/sql-server")]
    string SqlServerDownloadsUri { get; }

    [Option(DefaultValue = "https://feedback.example/meldevan")]
    string FeedbackUri { get; }

    [Option(DefaultValue = "https://storage.example/meldevan")]
    string AzureBlobContainerUri { get; }

    [Option(DefaultValue = "")]
    string InstrumentationKey { get; }
}
