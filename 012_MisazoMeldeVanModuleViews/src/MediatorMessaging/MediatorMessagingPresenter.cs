/*
 * Once the view reports ready, subscribes to the stream of mediator calls and turns each call into
 * a request message for the view. Each message carries the request's runtime type, its JSON text,
 * the completion flag, the duration in seconds and the exception text. The subscription is bound
 * to the view's disposal, so it stops when the view is disposed.
 */
using System.Reactive.Linq;
using Misazo.MeldeVan.Application.Common.Behavior;
using Misazo.MeldeVan.Module.Views.MediatorMessaging.Models;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Json;
using Misazo.MeldeVan.Localization;
using Exception = System.Exception;

namespace Misazo.MeldeVan.Module.Views.MediatorMessaging;

public class MediatorMessagingPresenter : Presenter<IMediatorMessagingView>
{
    public MediatorMessagingPresenter(
        IMediatorMessagingView view,
        IObservable<MediatorCall> requests,
        IJsonSerializer jsonSerializer)
        : base(view)
    {
        View.RunAfterViewReady(() =>
        {
            // The Where filter reads Toggle for each call as it arrives, so calls made while
            // Toggle is false are dropped, not held back. SynchronizationContext.Current is read
            // when this callback runs, and AddRequestMessage is then always delivered on that
            // context.
            var messages = requests
                .Where(_ => View.Toggle)
                .Select(c => new RequestMessage
                {
                    Type = c.Request.GetType(),
                    Request = jsonSerializer.Serialize(c.Request),
                    Completed = c.Completed,
                    Duration = c.Duration?.TotalSeconds,
                    ErrorMessage = c.Exception?.ToString(),
                })
                .ObserveOn(SynchronizationContext.Current!)
                .Subscribe(message => View.AddRequestMessage(message));

            View.DisposeWith(messages);
            
            return Task.CompletedTask;
        });
    }
}
