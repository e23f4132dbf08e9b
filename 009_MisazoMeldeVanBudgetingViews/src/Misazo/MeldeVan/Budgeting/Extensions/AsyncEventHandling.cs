/*
 * Turns three view events into subscriptions with Task-returning handlers. Each method builds an
 * observable with Observable.FromEventPattern, which attaches to the view's event when subscribed
 * and detaches when the subscription is disposed. Sender and event arguments are handed to the
 * handler through SubscribeTask. Callers must keep the returned IDisposable and dispose it to stop
 * handling.
 */
using System;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.ChangedPosts;
using Misazo.MeldeVan.Budgeting.Views.Subcontractor.Offers;
using Misazo.MeldeVan.Domain.Entities;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Budgeting.Extensions
{
    public static class AsyncEventHandling
    {
        /// <summary>
        /// The Tender carried by TenderChanged arrives as the handler's second argument.
        /// </summary>
        public static IDisposable OnAsyncTenderChanged(
            this IOffersView view,
            Func<object, Tender, Task> handler)
        {
            return Observable
                .FromEventPattern<EventHandler<Tender>, Tender>(
                    addHandler: h => view.TenderChanged += h,
                    removeHandler: h => view.TenderChanged -= h)
                .SubscribeTask(c => handler(c.Sender, c.EventArgs));
        }

        public static IDisposable OnAsyncRemoveFromBudget(
            this IOffersView view,
            Func<object, EventArgs, Task> handler)
        {
            return Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    addHandler: h => view.RemoveFromBudget += h,
                    removeHandler: h => view.RemoveFromBudget -= h)
                .SubscribeTask(c => handler(c.Sender, c.EventArgs));
        }

        /// <summary>
        /// Accepted carries plain EventArgs, as does RemoveFromBudget.
        /// </summary>
        public static IDisposable OnAsyncAccepted(
            this IChangedPostsView view,
            Func<object, EventArgs, Task> handler)
        {
            return Observable
                .FromEventPattern<EventHandler, EventArgs>(
                    addHandler: h => view.Accepted += h,
                    removeHandler: h => view.Accepted -= h)
                .SubscribeTask(c => handler(c.Sender, c.EventArgs));
        }
    }
}
