using System.Collections.Concurrent;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Runtime.ExceptionServices;
using System.Threading;

namespace Misazo.MeldeVan.Shared.Extensions
{
    public static class ObservableExtensions
    {
        /// <summary>
        /// One scheduler per synchronization context, reused by every subscription made on that
        /// context; entries are never removed.
        /// </summary>
        private static readonly ConcurrentDictionary<SynchronizationContext, SynchronizationContextScheduler> SchedulerCache = new ConcurrentDictionary<SynchronizationContext, SynchronizationContextScheduler>();

        /// <summary>
        /// Results of each task are discarded; only errors and completion reach the caller's
        /// handlers.
        /// </summary>
        private static void OnNext(Unit c)
        {
        }

        private static void Nop()
        {
        }

        private static void Throw(Exception ex)
        {
            // Rethrowing through ExceptionDispatchInfo keeps the original stack trace of the
            // faulted task.
            ExceptionDispatchInfo.Capture(ex).Throw();
        }

        /// <summary>
        /// Await subscription of each 'downstream' task before preforming actions on next task (asynchronous sequential workflow processing)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="onNextAsync"></param>
        /// <param name="onError"></param>
        /// <param name="onCompleted"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static IDisposable SubscribeTask<T>(this IObservable<T> source, Func<Task> onNextAsync, Action<Exception>? onError = null, Action? onCompleted = null)
        {
            var scheduler = GetSchedulerForCurrentContext();
            // Without an error handler a faulted task rethrows from the subscription instead of
            // being silently dropped.
            onError ??= Throw;
            onCompleted ??= Nop;

            // Concat subscribes to the next FromAsync only after the previous one completes, so a
            // handler never starts before the prior task finishes; items arriving meanwhile queue
            // up.
            return source.Select(_ => Observable.FromAsync(onNextAsync, scheduler))
                .Concat()
                .Subscribe(OnNext, onError, onCompleted);
        }

        /// <summary>
        /// Await subscription of each 'downstream' task before preforming actions on next task (asynchronous sequential workflow processing)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="onNextAsync"></param>
        /// <param name="onError"></param>
        /// <param name="onCompleted"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static IDisposable SubscribeTask<T>(this IObservable<T> source, Func<T, Task> onNextAsync, Action<Exception>? onError = null, Action? onCompleted = null)
        {
            var scheduler = GetSchedulerForCurrentContext();
            onError ??= Throw;
            onCompleted ??= Nop;

            // Each item is captured in the closure so the task sees its own value even when
            // started later by Concat.
            return source.Select(c => Observable.FromAsync(() => onNextAsync(c), scheduler)).Concat()
                .Subscribe(OnNext, onError, onCompleted);
        }

        /// <summary>
        /// Ignoring subscription of each 'downstream' task and processing tasks concurrently (asynchronous concurrent processing)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="onNextAsync"></param>
        /// <param name="onError"></param>
        /// <param name="onCompleted"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static IDisposable SubscribeConcurrentTask<T>(this IObservable<T> source, Func<Task> onNextAsync, Action<Exception>? onError = null, Action? onCompleted = null)
        {
            var scheduler = GetSchedulerForCurrentContext();
            onError ??= Throw;
            onCompleted ??= Nop;

            // Merge subscribes to every FromAsync at once, so tasks overlap and finish in any
            // order; the first fault ends the whole subscription.
            return source.Select(_ => Observable.FromAsync(onNextAsync, scheduler))
                .Merge()
                .Subscribe(OnNext, onError, onCompleted);
        }

        /// <summary>
        /// Ignoring subscription of each 'downstream' task and processing tasks concurrently (asynchronous concurrent processing)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="onNextAsync"></param>
        /// <param name="onError"></param>
        /// <param name="onCompleted"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static IDisposable SubscribeConcurrentTask<T>(this IObservable<T> source, Func<T, Task> onNextAsync, Action<Exception>? onError = null, Action? onCompleted = null)
        {
            var scheduler = GetSchedulerForCurrentContext();
            onError ??= Throw;
            onCompleted ??= Nop;

            return source.Select(c => Observable.FromAsync(() => onNextAsync(c), scheduler))
                .Merge()
                .Subscribe(OnNext, onError, onCompleted);
        }

        /// <summary>
        /// Get the scheduler for current context.
        /// It ensures that async Rx callbacks in Winforms or Avalonia are executed in UI thread.
        /// </summary>
        /// <returns></returns>
        private static IScheduler GetSchedulerForCurrentContext()
        {
            // Read at subscribe time, so the context of the subscribing thread decides where every
            // task later starts.
            var context = SynchronizationContext.Current;
            if (context != null)
            {
                // The false argument makes the scheduler always post to the context, even when
                // already on it.
                return SchedulerCache.GetOrAdd(context, ctx => new SynchronizationContextScheduler(ctx, false));
            }

            // There is no SynchronizationContext for current thread - use the current thread scheduler
            return Scheduler.CurrentThread;
        }

        /// <summary>
        /// Wait for the observable to publish first value
        /// </summary>
        /// <param name="observable"></param>
        /// <param name="cancellationToken"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static async Task<T> WaitForAsync<T>(this IObservable<T> observable, CancellationToken cancellationToken)
        {
            // Completes with the first value; if the source completes empty, FirstAsync faults the
            // task, and cancelling the token cancels it.
            return await observable 
                .FirstAsync()
                .ToTask(cancellationToken);
        }
    }
}
