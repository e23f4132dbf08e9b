/*
 * Signs users in to the connected projects service and builds its HTTP clients and portal links.
 * The configured environment picks client id, API resource, API base address and portal address
 * from settings. The MSAL application is created once from the client id and reused for sign-in,
 * sign-out, status checks and the bearer tokens of the projects client. Scopes are the resource's
 * .default scope, and both clients built here send the app name and version with each call.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using Config.Net;
using Flurl;
using Flurl.Http;
using Flurl.Http.Configuration;
using Microsoft.Identity.Client;
using Semver;
using Misazo.MeldeVan.ActiveDirectory;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Connected;
using Misazo.MeldeVan.Connected.Projects;

namespace Misazo.MeldeVan.Infrastructure.App;

using Http;
using Http.Extensions;

public class GeminiConnectedApp : AppBase, IAuthenticationClient, IGeminiConnectedApp, IAuthenticationTokenProvider
{
    private readonly IPublicClientApplication _app;
    private readonly IAuthenticationContext _authContext;
    private readonly IConnectedSettings _connectedSettings;
    private readonly AppEnvironment _environment;
    private readonly SemVersion _semVersion;
    private readonly JsonSerializerOptions _serializerOptions;

    public GeminiConnectedApp(
        AppEnvironment environment,
        IAuthenticationContext authContext,
        IConnectedSettings connectedSettings,
        SemVersion semVersion,
        JsonSerializerOptions serializerOptions)
    {
        _environment = environment;
        _authContext = authContext;
        _connectedSettings = connectedSettings;
        _semVersion = semVersion;
        _serializerOptions = serializerOptions;

        // Reading ClientId here means an environment outside the three known ones throws
        // ArgumentOutOfRangeException at construction rather than later.
        _app = authContext.CreateApplication(ClientId);
    }

    /// <summary>
    /// This and the next three properties are computed on every read, so settings are looked up
    /// again each time; an unlisted environment throws.
    /// </summary>
    private string Resource => _environment switch
    {
        AppEnvironment.Ci => _connectedSettings.GeminiConnectedApiCiResourceId,
        AppEnvironment.Qa => _connectedSettings.GeminiConnectedApiQaResourceId,
        AppEnvironment.Prod => _connectedSettings.GeminiConnectedApiProdResourceId,
        _ => throw new ArgumentOutOfRangeException()
    };

    private string ClientId => _environment switch
    {
        AppEnvironment.Ci => _connectedSettings.GeminiConnectedCiClientId,
        AppEnvironment.Qa => _connectedSettings.GeminiConnectedQaClientId,
        AppEnvironment.Prod => _connectedSettings.GeminiConnectedProdClientId,
        _ => throw new ArgumentOutOfRangeException()
    };

    private Uri BaseUri => _environment switch
    {
        AppEnvironment.Ci => new Uri(_connectedSettings.ProjectsApiCiUrl),
        AppEnvironment.Qa => new Uri(_connectedSettings.ProjectsApiQaUrl),
        AppEnvironment.Prod => new Uri(_connectedSettings.ProjectsApiProdUrl),
        _ => throw new ArgumentOutOfRangeException()
    };

    private Uri PortalUri => _environment switch
    {
        AppEnvironment.Ci => new Uri(_connectedSettings.GeminiConnectedCiClientRedirectUri),
        AppEnvironment.Qa => new Uri(_connectedSettings.GeminiConnectedQaClientRedirectUri),
        AppEnvironment.Prod => new Uri(_connectedSettings.GeminiConnectedProdClientRedirectUri),
        _ => throw new ArgumentOutOfRangeException()
    };

    public async Task<IUser> SignInAsync()
    {
        var scopes = GetDefaultScopes(Resource);
        var result = await AcquireTokenAsync(scopes).ConfigureAwait(false);

        // A null token result yields a null user instead of an exception.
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

    public IProjectsApi GetProjectsApi(System.Net.Http.DelegatingHandler handler = null)
    {
        var scopes = GetDefaultScopes(Resource);
        var authProvider = GetBearerAuthenticationProvider(_authContext, scopes, _app);
        var authHandler = authProvider.AsDelegatingHandler();

        // The caller's handler, if any, is chained with the bearer handler through With, so both
        // take part in each request.
        if (handler is not null)
            authHandler = authHandler.With(handler);

        return new ProjectsApi(BaseUri, builder =>
        {
            builder.Settings.JsonSerializer = new DefaultJsonSerializer(_serializerOptions);
            // Each call carries a header naming this app and its version, for example
            // "MeldeVan;1.2.3".
            builder.BeforeCall(call => call.Request.WithClientAppHeader($"MeldeVan;{_semVersion}"));
            builder.AddMiddlewareEx(authHandler);
        });
    }

    public ITenantApi GetTenantApi(System.Net.Http.DelegatingHandler handler = null)
    {
        // Unlike the projects client, no bearer handler is added here; only the caller's handler,
        // when given, joins the pipeline.
        return new TenantApi(BaseUri, builder =>
        {
            builder.Settings.JsonSerializer = new DefaultJsonSerializer(_serializerOptions);
            builder.BeforeCall(call => call.Request.WithClientAppHeader($"MeldeVan;{_semVersion}"));
            if (handler is not null) builder.AddMiddlewareEx(handler);
        });
    }

    /// <summary>
    /// Flurl escapes the '#' segment as %23, and the Replace turns it back so the link opens a
    /// client-side route; for portal P and project G the result is P/#/projects/G/posts.
    /// </summary>
    public string GetBudgetContractLink(Guid geminiConnectedProjectId)
    {
        return PortalUri
            .AppendPathSegments("#", "projects", geminiConnectedProjectId, "posts")
            .ToString().Replace("%23", "#");
    }

    /// <summary>
    /// Same form as the budget link, with a contracts segment whose id joins the two contract GUIDs
    /// with an underscore, as B_A.
    /// </summary>
    public string GetAdditionContractLink(Guid geminiConnectedProjectId, Guid budgetContractId, Guid additionContractId)
    {
        return PortalUri
            .AppendPathSegments("#", "projects", geminiConnectedProjectId, "contracts", $"{budgetContractId}_{additionContractId}", "posts")
            .ToString().Replace("%23", "#");
    }

    /// <summary>
    /// Also serves as the token source for other components through IAuthenticationTokenProvider;
    /// the scopes are passed through unchanged.
    /// </summary>
    public Task<AuthenticationResult> AcquireTokenAsync(string[] scopes)
    {
        return _authContext.AcquireTokenAsync(scopes, _app);
    }

    /// <summary>
    /// Appends /.default to the resource, so resource R yields the single scope R/.default.
    /// </summary>
    private static string[] GetDefaultScopes(string resource)
    {
        return new[] { resource + "/.default" };
    }
}
