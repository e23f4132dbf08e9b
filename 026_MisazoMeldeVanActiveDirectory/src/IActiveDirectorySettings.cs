/*
 * Defines the endpoint URLs, cache file name and client settings that Config.Net binds from
 * configuration. Each property is read-only and falls back to its DefaultValue when the source
 * lacks a value.
 */
using Config.Net;

namespace Misazo.MeldeVan.ActiveDirectory;

public interface IActiveDirectorySettings
{
    [Option(DefaultValue = "https://login.microsoftonline.com")]
    string AuthorityUri { get; }
    
    [Option(DefaultValue = "https://graph.microsoft.com/")]
    string MicrosoftGraphBaseUrl { get; }

    [Option(DefaultValue = "https://management.core.windows.net/")]
    string AzureManagementBaseUrl { get; }

    [Option(DefaultValue = "https://database.windows.net/")]
    string AzureDatabaseBaseUrl { get; }

    /// <summary>
    /// Only the file name is given, with no folder, so a relative path resolves against the working
    /// directory.
    /// </summary>
    [Option(DefaultValue = "msalCacheV3.bin")]
    string MsalV3CacheFileName { get; }

    [Option(DefaultValue = "00000000-0000-0000-0000-000000000001")]
    string MeldeVanQaClientId { get; }

    [Option(DefaultValue = "00000000-0000-0000-0000-000000000002")]
    string MeldeVanProdClientId { get; }

    [Option(DefaultValue = "http://localhost")]
    string MeldeVanQaClientRedirectUri { get; }

    [Option(DefaultValue = "http://localhost")]
    string MeldeVanProdClientRedirectUri { get; }
}
