/*
 * Attaches a bearer token to outgoing HTTP requests by trading a stored access token for a session
 * token at the API's Authorize/ApiToken endpoint. The constructor builds a Flurl client from the
 * base address and the caller's configuration. It then wraps a cached token lookup in a delegating
 * provider, and AuthenticateRequestAsync just forwards to that provider. The session token is
 * fetched on first use and reused for 24 hours. Dispose releases the Flurl client.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text.Json;
using System.Threading.Tasks;
using Flurl.Http;
using Flurl.Http.Configuration;
using LazyCache;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Svc.Models;

namespace Misazo.MeldeVan.Svc.SmartDok;

public class BearerAuthProvider : IHttpRequestAuthenticationProvider, IDisposable
{
    private readonly IFlurlClient _client;
    private readonly SecureAccessToken _secureAccessToken;
    private readonly IHttpRequestAuthenticationProvider _authProvider;

    public BearerAuthProvider(string baseAddress, SecureAccessToken secureAccessToken,
        Action<FlurlClientBuilder> configure)
    {
        ArgumentNullException.ThrowIfNull(baseAddress);
        _secureAccessToken = secureAccessToken ?? throw new ArgumentNullException(nameof(secureAccessToken));

        FlurlClientBuilder builder = new(baseAddress);
        // Runs before Build so the caller's settings apply to the client; a null configure throws
        // here.
        configure(builder);

        _client = builder.Build();

        CachingService cache = new();
        // Each instance has its own cache and key, so tokens are never shared between providers.
        var cacheKey = Guid.CreateVersion7().ToString();

        _authProvider = new DelegatingAuthenticationProvider(async requestMessage =>
        {
            // GetSessionTokenAsync runs only on a cache miss; a null token leaves the request
            // without an Authorization header.
            var token = await cache.GetOrAddAsync(cacheKey, GetSessionTokenAsync, TimeSpan.FromHours(24))
                .ConfigureAwait(false);
            if (token is not null)
            {
                requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
        });
    }

    private async Task<string> GetSessionTokenAsync()
    {
        var request = _client.Request("Authorize", "ApiToken");

        var responseContent = await request
            .PostJsonAsync(new
            {
                token = _secureAccessToken.ToInsecureString()
            })
            .ReceiveString()
            .ConfigureAwait(false);

        // Strips JSON string quotes, so a response of "abc" with its quotes becomes abc.
        return responseContent?.Replace("\"", string.Empty);
    }

    public Task AuthenticateRequestAsync(HttpRequestMessage request) => _authProvider.AuthenticateRequestAsync(request);

    public void Dispose()
    {
        if (!_client.IsDisposed)
        {
            _client.Dispose();
        }
    }
}
