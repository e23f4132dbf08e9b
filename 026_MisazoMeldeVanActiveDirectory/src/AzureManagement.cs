/*
 * Lists every tenant that the configured credentials can see in Azure Resource Manager, following
 * paged results. The constructor fixes the base URL and adds the api-version query parameter to
 * every call. It then lets the caller add settings such as authentication. HTTP failures come back
 * as the error branch of the OneOf result rather than being thrown.
 */
namespace Misazo.MeldeVan.ActiveDirectory;

using System.Text.Json.Serialization;
using Flurl;
using Flurl.Http;
using Flurl.Http.Configuration;
using OneOf;
using Misazo.MeldeVan.Http;

public class AzureManagement : IDisposable
{
    private readonly IFlurlClient _client;

    public AzureManagement(Action<FlurlClientBuilder> configure)
    {
        var builder = new FlurlClientBuilder("https://management.azure.com")
            .BeforeCall(call => call.Request.Url.SetQueryParam("api-version", "2022-12-01", false, NullValueHandling.Remove));

        // Runs after the defaults, so the caller's setup can add to them or override them.
        configure(builder);

        _client = builder.Build();
    }

    public async Task<OneOf<Tenant[], IHttpError>> GetTenantsAsync(CancellationToken cancellationToken = default)
    {
        try
        {
            var enumerableTenant = await _client.Request("tenants")
                .GetJsonAsync<EnumerableTenant>(cancellationToken: cancellationToken).ConfigureAwait(false);

            var tenants = enumerableTenant.Value.ToList();
            var nextLink = enumerableTenant.NextLink;

            // Keeps fetching until a page has no nextLink. For example, three pages mean one
            // initial request and two follow-ups.
            while (nextLink is not null)
            {
                var request = _client.Request();
                // The nextLink is used as the complete URL for the request, not as a path under
                // the base URL.
                request.Url = nextLink;
                enumerableTenant = await request.GetJsonAsync<EnumerableTenant>(cancellationToken: cancellationToken).ConfigureAwait(false);

                tenants.AddRange(enumerableTenant.Value);
                nextLink = enumerableTenant.NextLink;
            }

            return tenants.ToArray();
        }
        catch (FlurlHttpException e)
        {
            // Only Flurl HTTP errors are converted. Cancellation and other exceptions still
            // propagate.
            return new FlurlHttpError(e);
        }
    }

    public void Dispose()
    {
        if (!_client.IsDisposed)
        {
            _client.Dispose();
        }
    }

    /// <summary>
    /// One tenant entry. Domains is empty rather than null when the JSON leaves it out.
    /// </summary>
    public class Tenant
    {
        [JsonPropertyName("id")] public string? Id { get; set; }

        [JsonPropertyName("tenantId")] public string? TenantId { get; set; }

        [JsonPropertyName("countryCode")] public string? CountryCode { get; set; }

        [JsonPropertyName("displayName")] public string? DisplayName { get; set; }

        [JsonPropertyName("domains")] public string[] Domains { get; set; } = Array.Empty<string>();

        [JsonPropertyName("tenantCategory")] public string? TenantCategory { get; set; }

        [JsonPropertyName("defaultDomain")] public string? DefaultDomain { get; set; }

        [JsonPropertyName("tenantType")] public string? TenantType { get; set; }

        [JsonPropertyName("tenantBrandingLogoUrl")]
        public string? TenantBrandingLogoUrl { get; set; }
    }

    /// <summary>
    /// One page of tenants, with a null NextLink on the last page.
    /// </summary>
    public class EnumerableTenant
    {
        [JsonPropertyName("nextLink")] public string? NextLink { get; set; }

        [JsonPropertyName("value")] public Tenant[] Value { get; set; } = Array.Empty<Tenant>();
    }
}
