/*
 * Each test starts its own service host over a fresh in-memory LiteDB and an empty test database,
 * then signs in through the login page before or instead of posting to the Settings save action.
 * The checks read back what the page stored, through the host's repository or a new repository
 * over the same LiteDB.
 */
using System.Net;
using LiteDB;
using Microsoft.Extensions.DependencyInjection;
using Misazo.MeldeVan.Shared.Utilities;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;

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
        // After the login the repository holds one settings record, since Single would throw
        // otherwise; its language is posted back so the save leaves it as it is.
        var language = host.Services.GetRequiredService<IWebAppSettingsRepository>().Single().Language;

        // Both URLs go under the same field name, as a browser sends a repeated input.
        var response = await host.PostFormAsync("/Settings/Save", [new("Username", "admin"), new("Language", language),
            new("AppUrls", "http://localhost:5000"), new("AppUrls", "https://localhost:5001")]);

        Assert.Equal(HttpStatusCode.OK, response.StatusCode);
        // The stored URL is the two posted values joined with a semicolon, in the order they were
        // sent.
        Assert.Equal("http://localhost:5000;https://localhost:5001", new WebHostSettingsRepository(liteDb).Single().ApplicationUrl);
    }

    [Fact]
    public async Task SavingANewPassword_StoresItSaltedNotAsMd5_AndItLogsIn()
    {
        using var liteDb = new LiteDatabase(new MemoryStream());
        await using var host = await ServiceHost.StartAsync(liteDb, new TestDb());
        await host.LoginAsync();
        var settings = host.Services.GetRequiredService<IWebAppSettingsRepository>();
        // Even the default password is already stored in a form other than its MD5 hash.
        Assert.NotEqual(Encryption.Md5("admin"), settings.Single().Password);

        await host.PostFormAsync("/Settings/Save", [new("Username", "admin"), new("Language", settings.Single().Language),
            new("AppUrls", "http://localhost:5000"), new("Password", "s3cret")]);

        Assert.NotEqual(Encryption.Md5("s3cret"), settings.Single().Password);
        // LoginAsync asserts the redirect that follows a good sign-in, so this line is the check
        // that the new password works.
        await host.LoginAsync("s3cret");
    }

    [Fact]
    public async Task APasswordStoredAsMd5BeforeStillLogsIn()
    {
        using var liteDb = new LiteDatabase(new MemoryStream());
        // The record is written before the host starts, so the login page meets an MD5-hashed
        // password from the start.
        liteDb.GetCollection<WebAppSettings>("webApp").Insert(new WebAppSettings { Username = "admin", Password = Encryption.Md5("admin"), Language = "en" });
        await using var host = await ServiceHost.StartAsync(liteDb, new TestDb());

        await host.LoginAsync();
    }
}
