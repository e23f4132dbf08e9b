/*
 * Logs into the service host and posts the Settings form with two AppUrls values, then checks that
 * the web host settings in LiteDB hold both as one semicolon-separated ApplicationUrl.
 */
using System.Net;
using LiteDB;
using Microsoft.Extensions.DependencyInjection;
using Misazo.MeldeVan.Svc.Configuration;

namespace Misazo.MeldeVan.Svc.Tests;

/// <summary>
/// The Settings admin page saved through HTTP after the login.
/// </summary>
[Collection(ServiceHost.LiteDb)]
public class SettingsPageTests
{
    [Fact]
    public async Task SavingTwoApplicationUrls_StoresBoth()
    {
        using var liteDb = new LiteDatabase(new MemoryStream());
        await using var host = await ServiceHost.StartAsync(liteDb, new TestDb());
        await host.LoginAsync();
        // The current language is read back and posted unchanged, so only the URLs differ from the
        // stored settings.
        var language = host.Services.GetRequiredService<IWebAppSettingsRepository>().Single().Language;

        var response = await host.PostFormAsync("/Settings/Save", [new("Username", "admin"), new("Language", language),
            new("AppUrls", "http://localhost:5000"), new("AppUrls", "https://localhost:5001")]);

        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        Assert.Equal("http://localhost:5000;https://localhost:5001", new WebHostSettingsRepository(liteDb).Single().ApplicationUrl);
    }
}
