/*
 * Maps directory data into the application's models: tenants come from the AzureManagement client
 * and users from the MicrosoftGraph client, both supplied at construction. Each method awaits one
 * call and copies every returned item into a new list.
 */
using Misazo.MeldeVan.ActiveDirectory;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Application.Common.Models;

namespace Misazo.MeldeVan.Infrastructure.App;

public class Account : IAccount
{
    private AzureManagement _azureManagement;
    private MicrosoftGraph _microsoftGraph;

    public Account(AzureManagement azureManagement, MicrosoftGraph microsoftGraph)
    {
        _azureManagement = azureManagement;
        _microsoftGraph = microsoftGraph;
    }

    public async Task<IList<ActiveDirectoryTenantInfo>> GetAccountTenantsAsync(CancellationToken cancellationToken = default)
    {
        var response = await _azureManagement.GetTenantsAsync(cancellationToken).ConfigureAwait(false);
        // The second Match branch ignores its value and yields an empty list, so to callers that
        // outcome looks the same as having no tenants.
        return response.Match(tenants => tenants
                .Select(c => new ActiveDirectoryTenantInfo
                {
                    TenantId = new Guid(c.TenantId),
                    Name = c.DisplayName,
                    Domain = c.DefaultDomain,
                    LogoUrl = c.TenantBrandingLogoUrl
                }).ToList(),
            _ => new List<ActiveDirectoryTenantInfo>());
    }

    public async Task<IList<ActiveDirectoryUser>> GetActiveDirectoryUsersAsync(CancellationToken cancellationToken = default)
    {
        var users = await _microsoftGraph.GetUsersAsync(cancellationToken);
        // An Id that is not a GUID becomes Guid.Empty; FullName falls back to given name and
        // surname joined and trimmed, so a missing surname leaves no trailing space.
        return users.Select(c => new ActiveDirectoryUser
        {
            Id = Guid.TryParse(c.Id, out var userId) ? userId : Guid.Empty,
            Username = OriginalPrincipalName(c.UserPrincipalName),
            FullName = !string.IsNullOrEmpty(c.DisplayName) ? c.DisplayName : (c.GivenName + " " + c.Surname).Trim()
        }).ToList();
    }

    private static string OriginalPrincipalName(string principalName)
    {
        if (!string.IsNullOrEmpty(principalName))
        {
            principalName = principalName.Split('#')[0]; // First, remove guests suffix from guest user
            int lastIndex = principalName.LastIndexOf('_'); // Handle underscore in users alias, that is seen when viewing users in ADMIN tenant
            if (lastIndex >= 0 && !principalName.Contains('@'))
            {
                principalName = principalName.Remove(lastIndex, 1).Insert(lastIndex, "@");
            }
        }

        return principalName;
    }
}
