/*
 * Answers requests that implement ICacheable from the shared LazyCache store under their Key,
 * running the rest of the pipeline only when that key is missing; all other requests pass straight
 * through.
 */
using Misazo.MeldeVan.Application.Common.Interfaces;
using MediatR;
using LazyCache;

namespace Misazo.MeldeVan.Application.Common.Behavior;

public class CachingBehavior<TRequest, TResponse> : IPipelineBehavior<TRequest, TResponse>
    where TRequest : IBaseRequest
{
    private readonly IAppCache _cache;

    public CachingBehavior(IAppCache cache)
    {
        _cache = cache;
    }
    
    public Task<TResponse> Handle(TRequest request, RequestHandlerDelegate<TResponse> next, CancellationToken cancellationToken)
    {
        if (request is ICacheable cacheableQuery)
        {
            // A null Key is rejected with ArgumentNullException("Key") before the cache is
            // touched.
            if (cacheableQuery.Key == null)
            {
                throw new ArgumentNullException("Key");
            }

            // ICacheable gives Policy a default of null, so implementers that do not override it
            // take this branch and get the cache's default entry options.
            if (cacheableQuery.Policy == null)
            {
                return _cache.GetOrAddAsync(
                    cacheableQuery.Key,
                    () => next()
                );
            }
            else
            {
                return _cache.GetOrAddAsync(
                    cacheableQuery.Key,
                    () => next(),
                    cacheableQuery.Policy
                );
            }
        }

        return next();
    }
}
