using System;
using System.Threading.Tasks;
using Microsoft.Data.SqlClient;
using Misazo.MeldeVan.ActiveDirectory;

namespace Misazo.MeldeVan.Infrastructure.App;

/// <summary>
/// Gives SqlClient the signed-in user's Entra ID token for the database, taken from the app's
/// token provider with the given scopes.
/// </summary>
public class EntraAuthenticationProvider : SqlAuthenticationProvider
{
    private readonly IAuthenticationTokenProvider _tokenProvider;
    private readonly string[] _scopes;

    public EntraAuthenticationProvider(IAuthenticationTokenProvider tokenProvider, string[] scopes)
    {
        _tokenProvider = tokenProvider;
        _scopes = scopes;
    }

    public override async Task<SqlAuthenticationToken> AcquireTokenAsync(SqlAuthenticationParameters parameters)
    {
        var result = await _tokenProvider.AcquireTokenAsync(_scopes).ConfigureAwait(false);
        return new SqlAuthenticationToken(result.AccessToken, result.ExpiresOn);
    }

    public override bool IsSupported(SqlAuthenticationMethod authenticationMethod)
    {
        return authenticationMethod == SqlAuthenticationMethod.ActiveDirectoryDefault;
    }
}
