/*
 * Handles authentication for Gemini calls as a step in the HTTP handler pipeline. Requests are
 * refused locally when the Gemini client is signed out. A 401 reply from the server signs the
 * client out and announces the change through the event aggregator.
 */
namespace Misazo.MeldeVan.Infrastructure.Connected;

using Misazo.MeldeVan.Application.Common.Enums;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;

using Autofac.Features.Indexed;

public sealed class GeminiUnauthorizedHandler : DelegatingHandler
{
    IEventAggregator eventAggregator;
    IIndex<Apps, IAuthenticationClient> authenticationClients;

    public GeminiUnauthorizedHandler(IEventAggregator events, IIndex<Apps, IAuthenticationClient> apps)
    {
        eventAggregator = events;
        authenticationClients = apps;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        // Returns a 401 without sending anything, so callers see the same status as a server
        // rejection.
        if (!await authenticationClients[Apps.GeminiConnected].IsAuthenticatedAsync().ConfigureAwait(false))
        {
            return new HttpResponseMessage(System.Net.HttpStatusCode.Unauthorized);
        }

        var response = await base.SendAsync(request, cancellationToken).ConfigureAwait(false);
        // Sign-out comes before publishing, so subscribers run after the client is already signed
        // out. The response is still returned to the caller.
        if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
        {
            await authenticationClients[Apps.GeminiConnected].SignOutAsync().ConfigureAwait(false);

            eventAggregator.Publish(new TenantSettingsChangedArgs());
            eventAggregator.Publish(new GeminiConnectedUnauthorizedAccessArgs());
        }

        return response;
    }
}
