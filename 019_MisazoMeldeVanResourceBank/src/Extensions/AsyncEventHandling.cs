/*
 * Turns the view events RelationModified, GroupsModified, MachinesModified and WorkersModified
 * into Rx subscriptions that call an asynchronous handler with the event's sender and arguments.
 * Each method wraps the event in Observable.FromEventPattern, so the handler is attached to the
 * view when the subscription starts and removed when that subscription is disposed. The sequence
 * then goes through SubscribeTask with the caller's handler, and then through DisposeWhen with the
 * view cast to IComponent. The caller gets back an IDisposable it can dispose to stop listening
 * earlier.
 */
using Misazo.MeldeVan.Controls.Extensions;
using Misazo.MeldeVan.ResourceBank.Views.ResourceGroup;
using System.Reactive.Linq;
using Misazo.MeldeVan.Shared.Extensions;
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.ResourceBank.Views.Workers;
using Misazo.MeldeVan.ResourceBank.Views.Machines;
using Misazo.MeldeVan.ResourceBank.Views.ResourceSelector;

namespace Misazo.MeldeVan.ResourceBank.Extensions;


public static class AsyncEventHandling
{

    public static IDisposable OnAsyncRelationModified(this IResourceSelectorView view, Func<object, RelationModifiedArgs, Task> handler)
    {
        // The generic overload keeps RelationModifiedArgs typed, so c.EventArgs goes to the
        // handler without a cast.
        return Observable.FromEventPattern<RelationModifiedArgs>(h => view.RelationModified += h, h => view.RelationModified -= h)
            .SubscribeTask(c => handler(c.Sender, c.EventArgs))
            .DisposeWhen((System.ComponentModel.IComponent)view);
    }

    public static IDisposable OnAsyncGroupsModified(this IResourceGroupView view, Func<object, EventArgs, Task> handler)
    {
        // The non-generic FromEventPattern yields EventPattern<object>, so EventArgs must be cast
        // back to match the handler's signature; the same holds for the machines and workers
        // methods.
        return Observable.FromEventPattern(h => view.GroupsModified += h, h => view.GroupsModified -= h)
            .SubscribeTask(c => handler(c.Sender, (EventArgs)c.EventArgs))
            .DisposeWhen((System.ComponentModel.IComponent)view);
    }

    public static IDisposable OnAsyncMachinesModified(this IMachinesView view, Func<object, EventArgs, Task> handler)
    {
        return Observable.FromEventPattern(h => view.MachinesModified += h, h => view.MachinesModified -= h)
            .SubscribeTask(c => handler(c.Sender, (EventArgs)c.EventArgs))
            .DisposeWhen((System.ComponentModel.IComponent)view);
    }

    public static IDisposable OnAsyncWorkersModified(this IWorkersView view, Func<object, EventArgs, Task> handler)
    {
        return Observable.FromEventPattern(h => view.WorkersModified += h, h => view.WorkersModified -= h)
            .SubscribeTask(c => handler(c.Sender, (EventArgs)c.EventArgs))
            .DisposeWhen((System.ComponentModel.IComponent)view);
    }
}
