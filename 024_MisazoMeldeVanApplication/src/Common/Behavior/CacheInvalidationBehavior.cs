/*
 * Runs the rest of the pipeline first. Once the response is back, every invalidator registered for
 * this request type clears its cache entry, and the response is returned unchanged.
 */
using Misazo.MeldeVan.Application.Common.Interfaces;
using MediatR;

namespace Misazo.MeldeVan.Application.Common.Behavior;

public class CacheInvalidationBehavior<TRequest, TResponse> : IPipelineBehavior<TRequest, TResponse>
    where TRequest : IBaseRequest
{
    private readonly List<ICacheInvalidator<TRequest>> _cacheInvalidators;

    public CacheInvalidationBehavior(IEnumerable<ICacheInvalidator<TRequest>> cacheInvalidators)
    {
        _cacheInvalidators = cacheInvalidators.ToList();
    }
    
    public async Task<TResponse> Handle(TRequest request, RequestHandlerDelegate<TResponse> next, CancellationToken cancellationToken)
    {
        // Invalidation happens only after next() completes, so if the handler throws, no
        // invalidator runs.
        var response = await next().ConfigureAwait(false);
        
        foreach (var invalidator in _cacheInvalidators)
            invalidator.Invalidate(request);
        
        return response;
    }
}
