/*
 * Adds a "Token" header to outgoing HTTP requests. The token comes from posting the login JSON to
 * the Authorize endpoint and is cached for 24 hours. The constructor builds the Flurl client with
 * the caller's configuration, and every authenticated request goes through the delegating
 * provider, which fetches a new token only when the cache has none.
 */
using System.Text.Json;
using Flurl.Http;
using Flurl.Http.Configuration;
using LazyCache;

namespace Misazo.MeldeVan.Svc.SmartDok;

public class TokenAuthProvider : Http.IHttpRequestAuthenticationProvider, IDisposable
{
    private readonly Models.Login _login;
    private readonly Http.IHttpRequestAuthenticationProvider _authProvider;
    private readonly IFlurlClient _client;

    public TokenAuthProvider(string baseAddress, string integrationToken, string username, string password, Action<FlurlClientBuilder> configure)
    {
        _login = new Models.Login(integrationToken, username, password);

        var b = new FlurlClientBuilder(baseAddress);
        configure(b);

        _client = b.Build();

        var cache = new CachingService();
        // Each instance has its own cache and a freshly generated key, so instances never share
        // tokens.
        var key = Guid.CreateVersion7().ToString();

        _authProvider = new Http.DelegatingAuthenticationProvider(async requestMessage =>
        {
            // The Authorize request runs only on a cache miss, and a cached token is reused until
            // 24 hours after it was fetched.
            var accessToken = await cache
                .GetOrAddAsync(key, () => GetAccessTokenAsync(), TimeSpan.FromHours(24))
                .ConfigureAwait(false);

            // When no token is returned, the request is sent without the header instead of failing
            // here.
            if (accessToken is not null)
            {
                requestMessage.Headers.Add("Token", accessToken);
            }
        });
    }

    private async Task<string?> GetAccessTokenAsync()
    {
        var result = await _client
            .Request("Authorize")
            .PostJsonAsync(_login)
            .ReceiveString()
            .ConfigureAwait(false);

        // Removes every double quote, so a JSON string body such as "abc" becomes abc.
        return result?.Replace("\"", "");
    }

    public Task AuthenticateRequestAsync(HttpRequestMessage request)
        => _authProvider.AuthenticateRequestAsync(request);
		 
	public void Dispose()
	{
        // The check keeps a second Dispose call from disposing the client again.
        if(!_client.IsDisposed)
	        _client.Dispose();
	}
}
