/*
 * Attaches a bearer token to outgoing HTTP requests, getting the token through an OAuth password
 * grant and caching it for an hour. The constructor fills in the token request, builds the HTTP
 * client for the token endpoint, and wraps a token-fetching delegate in a
 * DelegatingAuthenticationProvider. AuthenticateRequestAsync only forwards to that provider, which
 * reuses the cached token or calls GetAccessTokenAsync. A failed token call throws, with a message
 * built by BuildMessage.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using IdentityModel.Client;
using LazyCache;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Http.Extensions;

namespace Misazo.MeldeVan.Svc.Ditio;

public class DitioAuthProvider : IHttpRequestAuthenticationProvider, IDisposable
{
    private readonly IHttpRequestAuthenticationProvider _authProvider;
    private readonly PasswordTokenRequest _tokenRequest;
    private readonly HttpClient _client;

    public DitioAuthProvider(Action<PasswordTokenRequest> configureRequest) : this(
        configureRequest, handler: null)
    {
    }

    public DitioAuthProvider(Action<PasswordTokenRequest> configureRequest,
        DelegatingHandler? handler, bool disposeHandler = false)
    {
        _tokenRequest = new PasswordTokenRequest();
        // The request is configured once, and every token fetch sends this same instance.
        configureRequest(_tokenRequest);

        // disposeHandler decides whether disposing the client in Dispose also disposes the
        // supplied handler.
        _client = handler != null
            ? new HttpClient(handler.WithDefaultInnerHandler(), disposeHandler)
            : new HttpClient();

        var cache = new CachingService();
        // A fresh key per instance keeps this provider's token apart from any other entry in the
        // cache.
        var key = $"{Guid.CreateVersion7()}";
        _authProvider = new DelegatingAuthenticationProvider(async requestMessage =>
        {
            var accessToken = await cache.GetOrAddAsync(
                key,
                GetAccessTokenAsync,
                TimeSpan.FromHours(1)
            ).ConfigureAwait(false);

            // A null token leaves the request without an Authorization header rather than failing.
            if (accessToken != null)
            {
                requestMessage.Headers.Authorization =
                    new AuthenticationHeaderValue("Bearer", accessToken);
            }
        });
    }

    private async Task<string?> GetAccessTokenAsync()
    {
        var response = await _client.RequestPasswordTokenAsync(_tokenRequest)
            .ConfigureAwait(false);
        // Only 200 counts as success, so any other status, including a failed transport call,
        // throws here and nothing is cached.
        if (response.HttpStatusCode != HttpStatusCode.OK)
        {
            throw new Exception(BuildMessage(response.HttpResponse, response.Exception));
        }

        return response.AccessToken;
    }

    public Task AuthenticateRequestAsync(HttpRequestMessage request)
    {
        return _authProvider.AuthenticateRequestAsync(request);
    }

    private static string BuildMessage(HttpResponseMessage response, Exception? inner)
    {
        // A non-success response gives status code and reason phrase. Otherwise the inner
        // exception's message is used, with its trailing period trimmed so that ": " can follow.
        if (response != null && !response.IsSuccessStatusCode)
        {
            return "Call failed with status code " + response.StatusCode
                                                   + " (" + response.ReasonPhrase + "): " + response;
        }

        var message = "Call failed";
        if (inner != null)
        {
            message += ". " + inner.Message.TrimEnd('.');
        }

        return message + ": " + response;
    }

    public void Dispose()
    {
        _client.Dispose();
    }
}
