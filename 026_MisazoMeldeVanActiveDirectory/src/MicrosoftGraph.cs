/*
 * Lists all Microsoft Graph users through the Graph SDK, following every result page. Tokens come
 * from the project's request authentication provider: it stamps a blank request, and the bearer
 * parameter is read back from that request. One constructor lets the SDK create its own HTTP
 * client. The other builds one around the caller's handler, which Dispose then releases.
 */
namespace Misazo.MeldeVan.ActiveDirectory;

using Flurl.Http;
using Microsoft.Graph;
using Microsoft.Graph.Models;
using Microsoft.Kiota.Abstractions.Authentication;
using Misazo.MeldeVan.Http;
using Misazo.MeldeVan.Http.Extensions;
using System.Net.Http;

public class MicrosoftGraph : IDisposable
{
    private readonly GraphServiceClient _client;
    /// <summary>
    /// Set only by the handler constructor, and the only thing Dispose releases.
    /// </summary>
    private readonly HttpClient? _httpClient;

    public MicrosoftGraph(IHttpRequestAuthenticationProvider authProvider)
    {
        var authenticationProvider = new BaseBearerTokenAuthenticationProvider(new TokenProvider(authProvider));

        _client = new GraphServiceClient(authenticationProvider, null);
    }

    public MicrosoftGraph(IHttpRequestAuthenticationProvider authProvider, DelegatingHandler handler, bool disposeHandler = true)
    {
        // disposeHandler decides whether disposing this HttpClient also disposes the caller's
        // handler.
        _httpClient = new HttpClient(handler.WithDefaultInnerHandler(), disposeHandler);
        var authenticationProvider = new BaseBearerTokenAuthenticationProvider(new TokenProvider(authProvider));

        _client = new GraphServiceClient(_httpClient, authenticationProvider, null);
    }

    public async Task<IEnumerable<User>> GetUsersAsync(CancellationToken cancellationToken = default)
    {
        // Fetches only the first page. The page iterator below follows the next links.
        var users = await _client.Users.GetAsync(cancellationToken: cancellationToken).ConfigureAwait(false);

        // Holds every user from all pages, so memory grows with the size of the directory.
        List<User> listOfAllUsers = [];

        var pageIterator = PageIterator<User, UserCollectionResponse?>
            .CreatePageIterator(
                _client,
                users!,
                user =>
                {
                    listOfAllUsers.Add(user);
                    // Returning true tells the iterator to go on to the next user and page.
                    return true;
                }
            );

        // make a pageIterator and loop through all records
        await pageIterator.IterateAsync(cancellationToken).ConfigureAwait(false);

        return listOfAllUsers;
    }

    public void Dispose()
    {
        _httpClient?.Dispose();
    }

    private class TokenProvider(IHttpRequestAuthenticationProvider authProvider) : IAccessTokenProvider
    {
        private readonly IHttpRequestAuthenticationProvider _authProvider = authProvider;

        /// <summary>
        /// Ignores the uri and context and authenticates a blank request each time. With a header
        /// of "Bearer abc" it returns "abc", and null when the provider sets no Authorization
        /// header.
        /// </summary>
        public async Task<string?> GetAuthorizationTokenAsync(Uri uri,
            Dictionary<string, object>? additionalAuthenticationContext = null,
            CancellationToken cancellationToken = default)
        {
            using var httpRequest = new HttpRequestMessage();
            await _authProvider.AuthenticateRequestAsync(httpRequest).ConfigureAwait(false);

            return httpRequest.Headers.Authorization?.Parameter;
        }

        public AllowedHostsValidator AllowedHostsValidator { get; } = new();
    }
}
