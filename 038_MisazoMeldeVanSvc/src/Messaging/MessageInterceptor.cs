/*
 * Rebus incoming pipeline step that hands each received transport message to a supplied callback
 * and waits for it before continuing the pipeline. If the callback throws, later steps do not run
 * for that message.
 */
using System;
using System.Threading.Tasks;
using Rebus.Messages;
using Rebus.Pipeline;

namespace Misazo.MeldeVan.Svc.Messaging;

public class MessageInterceptor : IIncomingStep
{
    private readonly Func<TransportMessage, Task> _interceptor;

    public MessageInterceptor(Func<TransportMessage, Task> interceptor)
    {
        _interceptor = interceptor;
    }

    public async Task Process(IncomingStepContext context, Func<Task> next)
    {
        var message = context.Load<TransportMessage>();
        await _interceptor.Invoke(message).ConfigureAwait(false);

        // pass it on to the next step
        await next().ConfigureAwait(false);
    }
}
