/*
 * Wraps MSAL public-client sign-in for one optional username and tenant id. CreateApplication
 * builds the client app and binds its user token cache to the cache provider, so callers build the
 * app first and pass it to the other methods. AcquireTokenAsync tries a silent token first and
 * falls back to an interactive prompt when MSAL asks for the user. It stores the account from the
 * first token it gets in _account, and IsAuthenticatedAsync and SignOutAsync use that account
 * before searching the cached accounts by username and tenant.
 */
using System.Linq.Expressions;
using System.Net.Http;
using Microsoft.Identity.Client;
using Misazo.MeldeVan.Expressions;

namespace Misazo.MeldeVan.ActiveDirectory;

public interface IAuthenticationContext
{
    Task<bool> IsAuthenticatedAsync(string[] scopes, IPublicClientApplication app);
    IPublicClientApplication CreateApplication(string clientId);
    Task<AuthenticationResult?> AcquireTokenAsync(string[] scopes, IPublicClientApplication app);
    Task SignOutAsync(IPublicClientApplication app);
}

public sealed class AuthenticationContext(
    ITokenCacheProvider tokenCacheProvider,
    LogCallback logCallback,
    string? username = default,
    Guid? id = default) : IAuthenticationContext
{
    private readonly ITokenCacheProvider _tokenCacheProvider = tokenCacheProvider;
    private readonly LogCallback _logCallback = logCallback;
    private readonly string? _username = username;
    private readonly Guid? _id = id;

    /// <summary>
    /// Set only by AcquireTokenAsync, from the first non-null result. Nothing here clears it, not
    /// even SignOutAsync.
    /// </summary>
    private IAccount? _account;

    /// <summary>
    /// Returns true only when a silent token call succeeds. A missing account or any exception,
    /// such as an expired refresh token, gives false.
    /// </summary>
    public async Task<bool> IsAuthenticatedAsync(string[] scopes, IPublicClientApplication app)
    {
        try
        {
            var account = _account
                ?? await TryFindAccountAsync(app, _username, _id).ConfigureAwait(false);

            if (account is not null)
            {
                await app.AcquireTokenSilent(scopes, account).ExecuteAsync().ConfigureAwait(false);

                return true;
            }
        }
        catch
        {
            // ignored
        }

        return false;
    }

    private static async Task<IAccount?> TryFindAccountAsync(IClientApplicationBase app, string? withUsername, Guid? tenantId)
    {
        if (withUsername is null)
        {
            return default;
        }

        var predicate = PredicateBuilder.New<IAccount>(a =>
            string.Equals(a.Username, withUsername, StringComparison.OrdinalIgnoreCase));

        if (tenantId.HasValue)
        {
            predicate = predicate.And(c =>
                c.GetTenantProfiles().Any(e => new Guid(e.TenantId) == tenantId.Value));
        }

        return (await app.GetAccountsAsync().ConfigureAwait(false)).Where(predicate.AsFunc()).FirstOrDefault();
    }

    public IPublicClientApplication CreateApplication(string clientId)
    {
        var app = PublicClientApplicationBuilder
            .Create(clientId)
            .WithDefaultRedirectUri()
            .WithLogging(_logCallback, LogLevel.Verbose, enablePiiLogging: true)
            .WithHttpClientFactory(new MsalHttpClientFactory())
            .WithAuthority(AzureCloudInstance.AzurePublic, _id.HasValue ? AadAuthorityAudience.AzureAdMyOrg : AadAuthorityAudience.AzureAdAndPersonalMicrosoftAccount, false)
            .WithTenantId(_id?.ToString())
            .WithWindowsEmbeddedBrowserSupport()
            .WithInstanceDiscovery(false)
            .Build();

        // From here on, every read or write of this app's cache goes through the provider's
        // before-access and after-access callbacks.
        _tokenCacheProvider.Bind(app.UserTokenCache);
        return app;
    }

    /// <summary>
    /// This field is static, so only one token acquisition runs at a time across all instances.
    /// </summary>
    private static readonly SemaphoreSlim Semaphore = new(1, 1);

    public async Task<AuthenticationResult?> AcquireTokenAsync(string[] scopes, IPublicClientApplication app)
    {
        AuthenticationResult? result = default;
        await Semaphore.WaitAsync().ConfigureAwait(false);
        try
        {
            // Tries a known account first, then a username hint, and only with neither opens the
            // system browser, since the embedded web view is off.
            if (_account is not null)
            {
                result = await app.AcquireTokenSilent(scopes, _account).ExecuteAsync().ConfigureAwait(false);
            }
            else if (!string.IsNullOrEmpty(_username))
            {
                result = await app.AcquireTokenSilent(scopes, _username).ExecuteAsync().ConfigureAwait(false);
            }
            else
            {
                result = await app.AcquireTokenInteractive(scopes)
                    .WithUseEmbeddedWebView(false)
                    .ExecuteAsync().ConfigureAwait(false);
            }

        }
        catch (Exception ex)
        {
            // Only UI-required errors lead to a prompt. Other exceptions are swallowed and leave
            // result null.
            if (ex is MsalUiRequiredException uiRequiredException)
            {
                var prompt = Prompt.NoPrompt;
                // A consent-required invalid_grant re-prompts for consent. Every other UI-required
                // case uses NoPrompt.
                if (uiRequiredException.ErrorCode == "invalid_grant" &&
                    uiRequiredException.Classification == UiRequiredExceptionClassification.ConsentRequired)
                {
                    prompt = Prompt.Consent;
                }

                // Still inside the semaphore, so the interactive prompt blocks other callers until
                // it finishes.
                result = await PromptForAccessAsync(prompt).ConfigureAwait(false);
            }
        }
        finally
        {
            Semaphore.Release();
        }

        // Runs after the semaphore is released. Only the first successful result sets the account.
        if (_account == null && result is not null)
        {
            _account = result.Account;
        }

        return result;

        // Returns null on any failure, including a cancelled browser sign-in.
        async Task<AuthenticationResult?> PromptForAccessAsync(Prompt prompt)
        {
            try
            {
                var builder = app.AcquireTokenInteractive(scopes)
                    .WithUseEmbeddedWebView(false)
                    .WithPrompt(prompt);

                if (_account is not null)
                {
                    builder = builder.WithAccount(_account);
                }

                return await builder.ExecuteAsync().ConfigureAwait(false);
            }
            catch
            {
                return default;
            }
        }
    }

    /// <summary>
    /// Removes the account from the app's token cache. _account stays set afterwards.
    /// </summary>
    public async Task SignOutAsync(IPublicClientApplication app)
    {
        var account = _account
            ?? await TryFindAccountAsync(app, _username, _id).ConfigureAwait(false);

        if (account is not null)
        {
            await app.RemoveAsync(account).ConfigureAwait(false);
        }
    }

    private class MsalHttpClientFactory : IMsalHttpClientFactory
    {
        public HttpClient GetHttpClient()
        {
            // Each call returns a new client with a 15-second timeout.
            return new HttpClient
            {
                Timeout = TimeSpan.FromSeconds(15)
            };
        }
    }
}
