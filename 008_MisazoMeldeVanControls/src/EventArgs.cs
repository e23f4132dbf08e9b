using System;

namespace Misazo.MeldeVan.Controls;

/// <summary>
/// Generic version of the <see cref="EventArgs"/> class, used when a typed object
/// has to be passed to an event handler.
/// </summary>
public class EventArgs<T> : EventArgs
{
    /// <summary>
    /// Initializes a new instance of the <see cref="EventArgs{T}"/> class.
    /// </summary>
    /// <param name="data">The event handler data.</param>
    public EventArgs(T data)
    {
        // Set once with no setter, so handlers cannot replace the payload.
        Data = data;
    }

    /// <summary>
    /// Gets a reference to the event handler data.
    /// </summary>
    /// <value>The event handler data.</value>
    public T Data { get; }
}
