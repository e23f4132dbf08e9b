using LazyCache;
using Misazo.MeldeVan.Application.Common.Caching;
using Misazo.MeldeVan.Application.GeminiConnected.Command;
using Misazo.MeldeVan.Application.Tenant.Command;

namespace Misazo.MeldeVan.Application.GeminiConnected.Cache;

/// <summary>
/// Invalidates <see cref="GetOrCreateTenant" /> cache.
/// </summary>
public class TryChangeOrganizationInvalidator : CacheInvalidator<TryChangeOrganization>
{
    /// <summary>
    /// Construct <see cref="TryChangeOrganizationInvalidator"/>.
    /// </summary>
    /// <param name="cache">LazyCache service.</param>
    public TryChangeOrganizationInvalidator(IAppCache cache)
        : base(cache)
    {
    }

    /// <inheritdoc />
    protected override string GetCacheKeyIdentifier(TryChangeOrganization request)
    {
        // Clears the cached tenant entry so its organization id is read fresh after this command.
        return new GetOrCreateTenant().Key;
    }
}
