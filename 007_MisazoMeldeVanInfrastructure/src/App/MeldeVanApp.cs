/*
 * Signs users in with the MeldeVan client and hands out authenticated clients for Azure
 * Management, Microsoft Graph and SQL. One MSAL application, created from the environment's client
 * id, backs every token request, and each client gets a bearer provider scoped to its own
 * resource's .default scope. Sign-in and the authentication check use the Azure Management scope.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using Config.Net;
using Flurl.Http.Configuration;
using Microsoft.Data.SqlClient;
using Microsoft.Identity.Client;
using Misazo.MeldeVan.ActiveDirectory;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Database;

namespace Misazo.MeldeVan.Infrastructure.App;

using ActiveDirectory;
using Http.Extensions;

public class MeldeVanApp : AppBase, IAuthenticationClient, IMeldeVanApp, IAuthenticationTokenProvider
{
    private readonly AppEnvironment _environment;
    private readonly IAuthenticationContext _authContext;
    private readonly IActiveDirectorySettings _activeDirectorySettings;
    private readonly JsonSerializerOptions _serializerOptions;
    private readonly IPublicClientApplication _app;

    public MeldeVanApp(
        AppEnvironment environment,
        IAuthenticationContext authContext,
        IActiveDirectorySettings activeDirectorySettings,
        JsonSerializerOptions serializerOptions)
    {
        _environment = environment;
        _authContext = authContext;
        _activeDirectorySettings = activeDirectorySettings;
        _serializerOptions = serializerOptions;

        // Reading ClientId here makes an unknown environment fail at construction with
        // ArgumentOutOfRangeException.
        _app = authContext.CreateApplication(ClientId);
    }

    private string Resource => _activeDirectorySettings.AzureManagementBaseUrl;

    /// <summary>
    /// Ci and Qa both resolve to the Qa client id.
    /// </summary>
    private string ClientId => _environment switch
    {
        AppEnvironment.Ci => _activeDirectorySettings.MeldeVanQaClientId,
        AppEnvironment.Qa => _activeDirectorySettings.MeldeVanQaClientId,
        AppEnvironment.Prod => _activeDirectorySettings.MeldeVanProdClientId,
        _ => throw new ArgumentOutOfRangeException()
    };

    public async Task<IUser> SignInAsync()
    {
        var scopes = GetDefaultScopes(Resource);
        var result = await AcquireTokenAsync(scopes).ConfigureAwait(false);

        return result is null ? null : new ApplicationUser(result);
    }

    public Task SignOutAsync()
    {
        return _authContext.SignOutAsync(_app);
    }

    public Task<bool> IsAuthenticatedAsync()
    {
        var scopes = GetDefaultScopes(Resource);
        return _authContext.IsAuthenticatedAsync(scopes, _app);
    }

    public AzureManagement GetAzureManagement(System.Net.Http.DelegatingHandler handler = null)
    {
        var scopes = GetDefaultScopes(_activeDirectorySettings.AzureManagementBaseUrl);
        var authProvider = GetBearerAuthenticationProvider(_authContext, scopes, _app);
        var authHandler = authProvider.AsDelegatingHandler();

        // As in the projects client factory, a caller's handler is chained with the bearer handler
        // through With.
        if (handler is not null)
            authHandler = authHandler.With(handler);

        return new AzureManagement(builder =>
        {
            builder.Settings.JsonSerializer = new DefaultJsonSerializer(_serializerOptions);
            builder.AddMiddlewareEx(authHandler);
        });
    }

    public MicrosoftGraph GetMicrosoftGraph(System.Net.Http.DelegatingHandler handler = null)
    {
        var scopes = GetDefaultScopes(_activeDirectorySettings.MicrosoftGraphBaseUrl);
        var authProvider = GetBearerAuthenticationProvider(_authContext, scopes, _app);

        // Graph takes the authentication provider itself rather than a delegating handler; with a
        // caller's handler the extra constructor argument is passed as true.
        return handler is null
            ? new MicrosoftGraph(authProvider)
            : new MicrosoftGraph(authProvider, handler, true);
    }

    /// <summary>
    /// Registers the provider process-wide for ActiveDirectoryDefault, so it must run before any
    /// SQL connection using that method opens; this app is passed as the token source. The scope is
    /// appended without a slash, so a resource R/ gives R/user_impersonation.
    /// </summary>
    public void SetSqlAuthenticationProvider()
    {
        var resourceId = _activeDirectorySettings.AzureDatabaseBaseUrl;
        var scopes = new[] { $"{resourceId}user_impersonation" };
        var authProvider =
            new EntraAuthenticationProvider(this, scopes);

        SqlAuthenticationProvider.SetProvider(SqlAuthenticationMethod.ActiveDirectoryDefault, authProvider);
    }

    public Task<AuthenticationResult> AcquireTokenAsync(string[] scopes)
    {
        return _authContext.AcquireTokenAsync(scopes, _app);
    }

    private static string[] GetDefaultScopes(string resource)
    {
        return new[] { resource + "/.default" };
    }
}
