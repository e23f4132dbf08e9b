/*
 * Checks which thread EventAggregator uses to run handlers. Plain subscriptions run inline on the
 * publishing thread. A task subscription starts its first task inline, and later tasks start on
 * the synchronization context that was current when it subscribed. A private single-threaded
 * SynchronizationContext plays the part of a UI thread, and TaskCompletionSources hold the first
 * task open so the second publish has to queue.
 */
using Misazo.MeldeVan.Infrastructure.Services;
using Xunit;

namespace Misazo.MeldeVan.Infrastructure.Tests;

public class EventAggregatorTests
{
    private sealed record Topic(int Value);

    /// <summary>
    /// Runs posted work one item at a time on its own thread, like a UI thread.
    /// </summary>
    private sealed class SingleThreadContext : SynchronizationContext, IDisposable
    {
        /// <summary>
        /// An unbounded queue of callbacks that the worker thread takes in order, one at a time.
        /// </summary>
        private readonly System.Collections.Concurrent.BlockingCollection<(SendOrPostCallback, object?)> _queue = new();

        public SingleThreadContext()
        {
            // The thread is a background thread, so a queue left open does not keep the test
            // process alive.
            Thread = new Thread(() =>
            {
                // The context is set on the worker thread itself, so code running there, including
                // SubscribeTask, sees it as current.
                SetSynchronizationContext(this);
                // GetConsumingEnumerable blocks while the queue is empty and ends once Dispose
                // calls CompleteAdding, letting the thread exit.
                foreach (var (callback, state) in _queue.GetConsumingEnumerable())
                {
                    callback(state);
                }
            }) { IsBackground = true };
            Thread.Start();
        }

        public Thread Thread { get; }

        public override void Post(SendOrPostCallback d, object? state) => _queue.Add((d, state));

        /// <summary>
        /// Runs func on the worker thread and lets the caller await its result.
        /// </summary>
        public Task<T> RunAsync<T>(Func<T> func)
        {
            var done = new TaskCompletionSource<T>();
            Post(_ => done.SetResult(func()), null);
            return done.Task;
        }

        public void Dispose() => _queue.CompleteAdding();
    }

    [Fact]
    public async Task Publish_RunsSubscribersOnThePublisherThenQueuesTasksOnTheSubscribersContext()
    {
        using var events = new EventAggregator();
        using var ui = new SingleThreadContext();
        var log = new System.Collections.Concurrent.ConcurrentQueue<string>();
        var releaseFirst = new TaskCompletionSource();
        var secondDone = new TaskCompletionSource();
        int publisher = 0;
        // publisher stays 0 until the Task.Run body records its thread id, so Where can tell the
        // publisher, the ui thread and any other thread apart.
        string Where() => Environment.CurrentManagedThreadId == publisher ? "publisher" : Thread.CurrentThread == ui.Thread ? "ui" : "other";

        events.Subscribe<Topic>(t => log.Enqueue($"sync {t.Value} {Where()}"));
        // A handler for another type, which must never appear in the log because only Topic is
        // published.
        events.Subscribe<string>(_ => log.Enqueue("other topic"));
        // SubscribeTask runs one task at a time; the next one is started on the context the
        // subscription was made on, once the previous task has finished.
        await ui.RunAsync(() => events.SubscribeTask<Topic>(async t =>
        {
            log.Enqueue($"task {t.Value} {Where()}");
            if (t.Value == 1)
            {
                await releaseFirst.Task;
            }
            else
            {
                secondDone.SetResult();
            }
        }));

        // Publishing from a thread-pool thread keeps the publisher distinct from the ui thread.
        await Task.Run(() =>
        {
            publisher = Environment.CurrentManagedThreadId;
            events.Publish(new Topic(1));
            events.Publish(new Topic(2));
        });
        // Task 1 is still waiting on releaseFirst, so task 2 has not started when both Publish
        // calls return.
        Assert.Equal(["sync 1 publisher", "task 1 publisher", "sync 2 publisher"], log);

        releaseFirst.SetResult();
        // WaitAsync caps the wait at ten seconds, so a task that never starts fails the test
        // instead of hanging it.
        await secondDone.Task.WaitAsync(TimeSpan.FromSeconds(10));
        Assert.Equal(["sync 1 publisher", "task 1 publisher", "sync 2 publisher", "task 2 ui"], log);
    }
}
