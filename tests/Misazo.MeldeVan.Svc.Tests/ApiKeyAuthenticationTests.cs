/*
 * Builds a bare service collection holding logging, the endpoint-settings repository, the
 * DbContext factory resolver and the x-api-key scheme, then authenticates one hand-made HTTP
 * context against endpoint settings in an in-memory LiteDB. Two endpoints are seeded before the
 * provider is built, an enabled one with two keys and a disabled one, so each theory row reaches
 * one outcome of the handler.
 */
using LiteDB;
using Microsoft.AspNetCore.Authentication;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Misazo.MeldeVan.Svc.Api;
using Misazo.MeldeVan.Svc.Configuration;
using Misazo.MeldeVan.Svc.Configuration.Models;

namespace Misazo.MeldeVan.Svc.Tests;

/// <summary>
/// The x-api-key scheme as the service registers it, over endpoint settings stored in LiteDB.
/// </summary>
[Collection(ServiceHost.LiteDb)]
public class ApiKeyAuthenticationTests
{
    /// <summary>
    /// Rows cover both keys of the enabled endpoint, the first key of the disabled endpoint and a
    /// key no endpoint holds; the expected failure message is null when the key is accepted.
    /// </summary>
    [Theory]
    [InlineData("key-one-of-customer-a", true, null)]
    [InlineData("key-two-of-customer-a", true, null)]
    [InlineData("key-of-disabled-b", false, "Endpoint is disabled")]
    [InlineData("key-nobody-has", false, "Invalid ApiKey")]
    public async Task ApiKeyScheme_AcceptsAKeyOfAnEnabledEndpointOnly(string apiKey, bool accepted, string? failure)
    {
        using var liteDb = new LiteDatabase(new MemoryStream());
        var repository = new EndpointSettingsRepository(liteDb);
        repository.Upsert(new EndpointSettings
        {
            Name = "A", Enabled = true, ApiKey1 = "key-one-of-customer-a", ApiKey2 = "key-two-of-customer-a",
            ConnectionString = "Data Source=127.0.0.1;Initial Catalog=CustomerA;Integrated Security=True"
        });
        repository.Upsert(new EndpointSettings
        {
            Name = "B", Enabled = false, ApiKey1 = "key-of-disabled-b", ApiKey2 = "key-two-of-disabled-b",
            ConnectionString = "Data Source=127.0.0.1;Initial Catalog=CustomerB;Integrated Security=True"
        });

        var services = new ServiceCollection();
        services.AddLogging();
        // The seeded repository instance itself is registered as a singleton, so the handler reads
        // the two rows stored above.
        services.AddSingleton<IEndpointSettingsRepository>(repository);
        services.AddTransient<IApiDbContextFactoryResolver, ApiDbContextFactoryResolver>();
        services.AddAuthentication().AddApiKeyAuth();
        var context = new DefaultHttpContext { RequestServices = services.BuildServiceProvider() };
        context.Request.Path = "/api/projects";
        context.Request.Headers["x-api-key"] = apiKey;
        // An API endpoint without AllowAnonymous, as routing sets it before authentication runs.
        context.SetEndpoint(new Endpoint(null, EndpointMetadataCollection.Empty, "GET api/projects"));

        // Runs only the named scheme's handler, without routing or the rest of the middleware
        // pipeline, which is why the endpoint is set on the context by hand.
        var result = await context.AuthenticateAsync(ApiKeyAuthenticationHandler.ApiKeyScheme);

        // On success the principal must carry the sent key as an x-api-key claim; on failure the
        // message names the reason.
        Assert.Equal(accepted, result.Succeeded);
        if (accepted)
            Assert.Equal(apiKey, result.Principal!.FindFirst("x-api-key")!.Value);
        else
            Assert.Equal(failure, result.Failure!.Message);
    }
}
