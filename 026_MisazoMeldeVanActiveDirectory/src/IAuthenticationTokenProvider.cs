/*
 * Defines how to get an MSAL token result for the requested scopes.
 */
using Microsoft.Identity.Client;

namespace Misazo.MeldeVan.ActiveDirectory;

public interface IAuthenticationTokenProvider
{
    Task<AuthenticationResult> AcquireTokenAsync(string[] scopes);
}
