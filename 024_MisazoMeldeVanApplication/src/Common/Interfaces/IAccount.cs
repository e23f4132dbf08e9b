/*
 * Contract for reading account data: Active Directory users and the account's tenants, each
 * returned as a list and cancellable through an optional token.
 */
using Misazo.MeldeVan.Application.Common.Models;

namespace Misazo.MeldeVan.Application.Common.Interfaces;

public interface IAccount
{
    Task<IList<ActiveDirectoryUser>> GetActiveDirectoryUsersAsync(CancellationToken cancellationToken = default);
    Task<IList<ActiveDirectoryTenantInfo>> GetAccountTenantsAsync(CancellationToken cancellationToken = default);
}
