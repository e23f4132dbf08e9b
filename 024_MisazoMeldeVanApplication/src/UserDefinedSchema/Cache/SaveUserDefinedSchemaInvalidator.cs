/*
 * Gives the base CacheInvalidator a cache key identifier for each SaveUserDefinedSchema request.
 */
using LazyCache;
using Misazo.MeldeVan.Application.Common.Caching;
using Misazo.MeldeVan.Application.UserDefinedSchema.Command;
using Misazo.MeldeVan.Application.UserDefinedSchema.Query;

namespace Misazo.MeldeVan.Application.UserDefinedSchema.Cache;

public class SaveUserDefinedSchemaInvalidator(IAppCache cache) : CacheInvalidator<SaveUserDefinedSchema>(cache)
{
    /// <summary>
    /// The key has the same form as GetCachedUserDefinedSchema.Key, so both name one entry per
    /// schema type.
    /// </summary>
    protected override string GetCacheKeyIdentifier(SaveUserDefinedSchema request)
        => $"{nameof(GetCachedUserDefinedSchema)}_{request.SchemaType}";
}
