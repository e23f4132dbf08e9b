/*
 * Declares two tenant lookups. One lists the tenants for a user principal name and a
 * provider-specific tenant id; the other fetches a single tenant by its unique id.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using OneOf;
using Misazo.MeldeVan.Connected.Projects.Models;
using Misazo.MeldeVan.Http;

namespace Misazo.MeldeVan.Connected.Projects
{
    public interface ITenantApi
    {
        public Task<OneOf<Tenant[], IHttpError>> GetTenantsAsync(string userPrincipalName, Guid providerSpecificTenantId, CancellationToken cancellationToken = default);

        public Task<OneOf<Tenant, IHttpError>> GetTenantAsync(Guid tenantUniqueId, CancellationToken cancellationToken = default);

    }
}
