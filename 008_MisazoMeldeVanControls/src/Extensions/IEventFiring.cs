/*
 * Disposable handle exposing a switch that controls whether events are raised.
 */
using System;

namespace Misazo.MeldeVan.Controls.Extensions;

public interface IEventFiring : IDisposable
{
    bool RaiseEvents { get; set; }
}
