/*
 * Pairs a shared EventState flag, which starts true, with a subscription. RaiseEvents reads and
 * writes that shared flag, and Dispose releases only the subscription, not the state.
 */
using System;

namespace Misazo.MeldeVan.Controls.Extensions;

public class EventFiring : IEventFiring
{
    private EventState _eventState;
    private IDisposable _subscription;

    public EventFiring(EventState eventState, IDisposable subscription)
    {
        _eventState = eventState;
        _subscription = subscription;
    }

    public bool RaiseEvents
    {
        get => _eventState.RaiseEvents;
        set => _eventState.RaiseEvents = value;
    }

    public void Dispose()
    {
        _subscription.Dispose();
    }
}

public class EventState
{
    public bool RaiseEvents { get; set; } = true;
}
