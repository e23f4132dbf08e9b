/*
 * Turns an MSAL sign-in result into the application's user: the ids come from the account and
 * tenant, and the display name from the access token's claims.
 */
using System;
using System.IdentityModel.Tokens.Jwt;
using Microsoft.Identity.Client;
using Misazo.MeldeVan.Application.Common.Interfaces;

namespace Misazo.MeldeVan.Infrastructure.App;

public class ApplicationUser : IUser
{
    public Guid Id { get; }
    public Guid TenantId { get; }
    public string Username { get; }
    public string FullName { get; }
    public bool IsHomeTenant { get; }

    public ApplicationUser(AuthenticationResult result)
    {
        Id = new Guid(result.Account.HomeAccountId.ObjectId);
        TenantId = new Guid(result.TenantId);
        // Username stands in when the token has no non-blank name claim.
        FullName = FetchName(result.AccessToken) ?? result.Account.Username;
        Username = result.Account.Username;

        // With no tenant profile, IsHomeTenant stays false.
        var profile = result.Account.GetTenantProfiles().FirstOrDefault();

        if (profile != null)
        {
            IsHomeTenant = profile.IsHomeTenant;
        }
    }

    /// <summary>
    /// Reads the token without a key, takes the first claim typed name in any letter case, and
    /// returns its trimmed value, or null when it is absent or blank.
    /// </summary>
    private static string FetchName(string jwtToken)
    {
        var handler = new JwtSecurityTokenHandler();

        var token = handler.ReadJwtToken(jwtToken);
        var nameClaim = token.Claims.FirstOrDefault(
            c => string.Equals(c.Type, "name", StringComparison.OrdinalIgnoreCase));

        var name = nameClaim?.Value.Trim();
        return name == string.Empty ? null : name;
    }
}
