/*
 * Round-trips MeldeVanSettings through a temporary folder. The first GetOrCreate creates the file
 * and applies the configure callback, and a second call reads the file back. The two non-loopback
 * licence service addresses, one written in capitals, are expected to come back rewritten to the
 * function address, while the loopback address is kept as it is.
 */
using Misazo.MeldeVan.Infrastructure.Lic;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Json;
using Xunit;

namespace Misazo.MeldeVan.Infrastructure.Tests;

public class MeldeVanSettingsTests
{
    [Theory]
    [InlineData("http://license-legacy.example:888/Service.asmx", "https://license-function.example/api/ValidateLicenseFunction")]
    [InlineData("HTTP://LICENSE-SERVICE.EXAMPLE:888/SERVICE.ASMX", "https://license-function.example/api/ValidateLicenseFunction")]
    [InlineData("http://127.0.0.1:8080/Service.asmx", "http://127.0.0.1:8080/Service.asmx")]
    public void WrittenSettings_ReadBack_WithTheLegacyLicenceServiceRewritten(string service, string expected)
    {
        string folder = Directory.CreateTempSubdirectory().FullName;
        try
        {
            var serializer = new SystemTextJsonSerializer(JsonSerializerDefaultsFactory.CreateDefaultOptions());
            var number = Guid.NewGuid();

            // The first call creates meldevan.json and runs the configure callback.
            var created = MeldeVanSettings.GetOrCreate(folder, serializer, s => s.Culture = "sv");
            created.License = new License { Number = number, Service = service };
            created.Write();

            // The file already exists, so the "en" callback is expected to have no effect: Culture
            // stays "sv" and AppId still matches.
            var read = MeldeVanSettings.GetOrCreate(folder, serializer, s => s.Culture = "en");

            Assert.Equal("sv", read.Culture);
            Assert.Equal(created.AppId, read.AppId);
            Assert.Equal(number, read.License.Number);
            Assert.Equal(expected, read.License.Service);
        }
        finally
        {
            // The folder is removed even when an assertion fails.
            Directory.Delete(folder, true);
        }
    }
}
