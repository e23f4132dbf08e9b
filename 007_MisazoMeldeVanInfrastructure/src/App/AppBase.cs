/*
 * Builds the bearer-token provider that the app classes attach to their HTTP clients; a token is
 * requested through the shared authentication context for each outgoing request.
 */
using Microsoft.Identity.Client;
using Misazo.MeldeVan.Http;

namespace Misazo.MeldeVan.Infrastructure.App;
using ActiveDirectory;

public abstract class AppBase
{
    protected static IHttpRequestAuthenticationProvider GetBearerAuthenticationProvider(
        IAuthenticationContext authContext, string[] scopes, IPublicClientApplication app)
    {
        return new DelegatingAuthenticationProvider(async requestMessage =>
        {
            // A request that already carries an Authorization header is left untouched, and if no
            // access token comes back the request is sent without one.
            if (requestMessage.Headers.Authorization != null)
                return;

            var response = await authContext.AcquireTokenAsync(scopes, app).ConfigureAwait(false);

            if (response?.AccessToken != null)
                requestMessage.Headers.Authorization =
                    new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", response.AccessToken);
        });
    }
}
