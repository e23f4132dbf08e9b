/*
 * Records each request as a MediatorCall holding its response or exception, plus its elapsed time
 * on success. The call is handed to an IObserver in a finally block, so both successful and failed
 * calls are published.
 */
using MediatR;
using System.Diagnostics;

namespace Misazo.MeldeVan.Application.Common.Behavior;

public class MediatorCall
{
    public MediatorCall(object request)
    {
        Request = request;
    }

    public object Request { get; }
    public object Response { get; set; }
    public Exception Exception { get; set; }
    /// <summary>
    /// True only for a non-null response, so a handler that succeeds with null reads as not
    /// completed.
    /// </summary>
    public bool Completed => Response != null;
    public TimeSpan? Duration { get; set; }
}

public class TracingBehavior<TRequest, TResponse> : IPipelineBehavior<TRequest, TResponse> 
    where TRequest : IBaseRequest
{
    private readonly IObserver<MediatorCall> _observer;

    public TracingBehavior(IObserver<MediatorCall> observer)
    {
        _observer = observer;
    }

    public async Task<TResponse> Handle(TRequest request, RequestHandlerDelegate<TResponse> next, CancellationToken cancellationToken)
    {
        var call = new MediatorCall(request);

        var watch = Stopwatch.StartNew();

        try
        {
            var response = await next().ConfigureAwait(false);

            watch.Stop();

            call.Duration = watch.Elapsed;
            call.Response = response;

            return response;
        }
        catch (Exception ex)
        {
            // Duration stays null on this path, because it is set only after next() succeeds.
            call.Exception = ex;

            throw;
        }
        finally
        {
            Publish(call);
        }
    }

    private void Publish(MediatorCall call)
    {
        try
        {
            _observer.OnNext(call);
        }
        catch (Exception ex)
        {
            // A failure inside OnNext is passed to the same observer's OnError instead of
            // propagating out of the behavior.
            _observer.OnError(ex);
        }
    }
}
