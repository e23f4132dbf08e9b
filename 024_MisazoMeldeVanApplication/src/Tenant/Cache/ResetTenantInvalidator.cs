/*
 * Ties ResetTenant to the fixed cache key of GetOrCreateTenant, so the base invalidator targets
 * the cached tenant lookup.
 */
using Misazo.MeldeVan.Application.Common.Caching;
using Misazo.MeldeVan.Application.Tenant.Command;
using LazyCache;

namespace Misazo.MeldeVan.Application.Tenant.Cache;

public class ResetTenantInvalidator(IAppCache cache) : CacheInvalidator<ResetTenant>(cache)
{
    protected override string GetCacheKeyIdentifier(ResetTenant request) => new GetOrCreateTenant().Key;
}
