/*
 * Base for the invalidators that CacheInvalidationBehavior runs. A subclass maps a request to the
 * cache key it affects, and Invalidate removes that single entry from the LazyCache store.
 */
using LazyCache;
using Misazo.MeldeVan.Application.Common.Interfaces;
using MediatR;

namespace Misazo.MeldeVan.Application.Common.Caching;

public abstract class CacheInvalidator<TRequest> : ICacheInvalidator<TRequest>
    where TRequest : IBaseRequest
{
    private readonly IAppCache _cache;

    protected abstract string GetCacheKeyIdentifier(TRequest request);
    
    protected CacheInvalidator(IAppCache cache)
    {
        _cache = cache;
    }
    
    public void Invalidate(TRequest request)
    {
        var cacheIdentifier = GetCacheKeyIdentifier(request);
        _cache.Remove(cacheIdentifier);
    }
}
