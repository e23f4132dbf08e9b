using System;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Http;

/// <summary>
/// Out-of pipeline authentication handler, use
/// to pre-authenticate the request
/// </summary>
public class AuthenticationHandler : DelegatingHandler
{
    private IHttpRequestAuthenticationProvider _authenticationProvider;

    /// <summary>
    /// Create instance of the class
    /// </summary>
    /// <param name="authenticationProvider"></param>
    public AuthenticationHandler(IHttpRequestAuthenticationProvider authenticationProvider)
        : base()
    {
        _authenticationProvider = authenticationProvider;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage httpRequestMessage, CancellationToken cancellationToken)
    {
        // The provider runs before the request is passed on, so headers it sets are sent; calling
        // base first would send the request unsigned. Cancellation does not reach the provider.
        await _authenticationProvider.AuthenticateRequestAsync(httpRequestMessage).ConfigureAwait(false);
        // ConfigureAwait(false) avoids resuming on a captured context, so callers blocking on this
        // call cannot deadlock.
        return await base.SendAsync(httpRequestMessage, cancellationToken).ConfigureAwait(false);
    }
}
