/*
 * Logs any exception that escapes the rest of the pipeline, then rethrows it.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using System.Runtime.ExceptionServices;

namespace Misazo.MeldeVan.Application.Common.Behavior;

public class LoggingBehavior<TRequest, TResponse>: IPipelineBehavior<TRequest, TResponse>
    where TRequest: IBaseRequest
{
    private readonly ILogger _logger;
    
    public LoggingBehavior(ILogger logger)
    {
        _logger = logger;
    }
    
    public async Task<TResponse> Handle(TRequest request, RequestHandlerDelegate<TResponse> next, CancellationToken cancellationToken)
    {
        try
        {
            return await next().ConfigureAwait(false);
        }
        catch (Exception e)
        {
            _logger.LogError(e,"MediatR pipeline unhandled exception");
            // ExceptionDispatchInfo rethrows the same exception with its original stack trace
            // intact. The return below only satisfies the compiler, since Throw never returns.
            ExceptionDispatchInfo.Capture(e).Throw();
        }
        return default;
    }
}
