/*
 * Before passing the request on, creates an ExecutionContextProvider typed with
 * SuppressOnPropertyChanged and calls InitContext on it, so later behaviors and the handler run
 * with that context initialised.
 */
using MediatR;
using Misazo.MeldeVan.Common;

namespace Misazo.MeldeVan.Application.Common.Behavior;

public class ExecutionContextBehavior<TRequest, TResponse> : IPipelineBehavior<TRequest, TResponse>
    where TRequest : IBaseRequest
{
    public async Task<TResponse> Handle(TRequest request, RequestHandlerDelegate<TResponse> next, CancellationToken cancellationToken)
    {
        var provider = new ExecutionContextProvider<SuppressOnPropertyChanged>();
        provider.InitContext();
        
        return await next().ConfigureAwait(false);
    }
}
