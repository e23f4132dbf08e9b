/*
 * Builds file paths under the per-user roaming application data folder or under the executable's
 * folder, creating the directory each path needs. The data folder name depends on the product
 * market, and in developer mode a prerelease build gets its own subfolder named after its first
 * prerelease identifier, so increments keep separate data.
 */
using Semver;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Interfaces;

namespace Misazo.MeldeVan.Infrastructure.Services;

public class SpecialFolder : ISpecialFolder
{
    private readonly SemVersion _semVersion;
    private readonly IProduct _product;
    private const string DeveloperModeEnvironmentVariable = "MELDEVAN_DEVELOPER_MODE";

    public SpecialFolder(SemVersion semVersion, IProduct product)
    {
        _semVersion = semVersion;
        _product = product;
    }

    public string ApplicationData(params string[] paths)
    {
        // Each call resolves and creates the data folder again before combining; for example
        // ApplicationData("Logs", "app.log") creates <data>\Logs and returns <data>\Logs\app.log.
        return CombinePath(GetOrCreateDataFolder(), paths);
    }

    public string ExecutablePath(params string[] paths)
    {
        return CombinePath(Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath), paths);
    }

    private static string CombinePath(string dir, IEnumerable<string> paths)
    {
        var combined = Path.Combine((paths.Prepend(dir)).ToArray());
        // Only the parent of the combined path is created, since the last segment is treated as a
        // file name; with no segments that parent is the base folder's own parent.
        Directory.CreateDirectory(Path.GetDirectoryName(combined));
        return combined;
    }

    // C:\Users\<UserName>\AppData\Roaming\MeldeVan5
    private string GetOrCreateDataFolder()
    {
        // Nordic uses the plain folder name and Sweden adds ".se", e.g. "MeldeVan5.se"; any other
        // market throws.
        var market = _product.Market switch
        {
            ProductMarket.MeldeVanNordic => null,
            ProductMarket.MeldeVanSweden => ".se",
            _ => throw new ArgumentOutOfRangeException()
        };

        var dataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
            $"MeldeVan5{market}");

        // Read developer mode setting from environment variable (process > user > machine)
        var devModeEnvVar = Environment.GetEnvironmentVariable(DeveloperModeEnvironmentVariable) ??
                            Environment.GetEnvironmentVariable(DeveloperModeEnvironmentVariable,
                                EnvironmentVariableTarget.User) ??
                            Environment.GetEnvironmentVariable(DeveloperModeEnvironmentVariable,
                                EnvironmentVariableTarget.Machine);

        // Only the value true, ignoring case, turns developer mode on; a missing or any other
        // value leaves it off.
        var developerMode = devModeEnvVar?.Equals("true", StringComparison.OrdinalIgnoreCase) == true;

        if (developerMode)
        {
            if (_semVersion.IsPrerelease)
            {
                // If this is a pre-release enable separate data folder for each increment.
                dataFolder = Path.Combine(dataFolder, (string)_semVersion.PrereleaseIdentifiers[0]);
            }
        }

        Directory.CreateDirectory(dataFolder);
        return dataFolder;
    }
}
