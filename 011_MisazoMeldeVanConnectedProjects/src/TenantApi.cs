/*
 * Wraps one Flurl client around a base URI to fetch either a filtered tenant list or a single
 * tenant by unique id. The constructor installs an api-version header hook, lets the caller
 * configure the builder, then builds the shared client. Each call returns the parsed JSON or an
 * error wrapping a FlurlHttpException, and Dispose releases the client.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Flurl.Http;
using OneOf;
using Misazo.MeldeVan.Connected.Projects.Models;
using Misazo.MeldeVan.Http;

namespace Misazo.MeldeVan.Connected.Projects;

public class TenantApi : ITenantApi, IDisposable
{
    private readonly IFlurlClient _client;

    public TenantApi(Uri baseUri, Action<Flurl.Http.Configuration.FlurlClientBuilder> configure)
    {
        var clientBuilder = new Flurl.Http.Configuration.FlurlClientBuilder(baseUri.ToString());
        // Registered before configure runs, so the hook is in place for every request the built
        // client sends.
        clientBuilder.BeforeCall(call =>
        {
            call.Request.Headers.Add("api-version", "2.1");
        });
        configure(clientBuilder);
        _client = clientBuilder.Build();
    }

    public async Task<OneOf<Tenant[], IHttpError>> GetTenantsAsync(
        string userPrincipalName,
        Guid providerSpecificTenantId,
        CancellationToken cancellationToken = default
    )
    {
        try
        {
            var result = await _client
                .Request("tenants")
                .SetQueryParam("userPrincipalName", userPrincipalName)
                .SetQueryParam("providerSpecificTenantId", providerSpecificTenantId)
                .GetJsonAsync<Tenant[]>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);

            return result;
        }
        catch (FlurlHttpException httpException)
        {
            // Only FlurlHttpException becomes an error value; exceptions of other types still
            // propagate to the caller.
            return new FlurlHttpError(httpException);
        }
    }

    public async Task<OneOf<Tenant, IHttpError>> GetTenantAsync(
        Guid tenantUniqueId,
        CancellationToken cancellationToken = default
    )
    {
        try
        {
            var result = await _client
                .Request("tenants", tenantUniqueId)
                .GetJsonAsync<Tenant>(cancellationToken: cancellationToken)
                .ConfigureAwait(false);

            return result;
        }
        catch (FlurlHttpException httpException)
        {
            return new FlurlHttpError(httpException);
        }
    }

    public void Dispose()
    {
        // The IsDisposed check keeps repeated Dispose calls from disposing the client twice.
        if (!_client.IsDisposed)
        {
            _client.Dispose();
        }
    }
}
