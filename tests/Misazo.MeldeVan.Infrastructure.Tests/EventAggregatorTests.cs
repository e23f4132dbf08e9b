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
        private readonly System.Collections.Concurrent.BlockingCollection<(SendOrPostCallback, object?)> _queue = new();

        public SingleThreadContext()
        {
            Thread = new Thread(() =>
            {
                SetSynchronizationContext(this);
                foreach (var (callback, state) in _queue.GetConsumingEnumerable())
                {
                    callback(state);
                }
            }) { IsBackground = true };
            Thread.Start();
        }

        public Thread Thread { get; }

        public override void Post(SendOrPostCallback d, object? state) => _queue.Add((d, state));

        public Task<T> RunAsync<T>(Func<T> func)
        {
            var done = new TaskCompletionSource<T>();
            Post(_ => done.SetResult(func()), null);
            return done.Task;
        }

        public void Dispose() => _queue.CompleteAdding();
    }

    [Fact]
    public async Task Publish_DeliversTheTopicToEachSubscriberOnItsScheduler()
    {
        using var events = new EventAggregator();
        using var ui = new SingleThreadContext();

        // Subscribe: synchronous, on the publishing thread. SubscribeTask: on the context the
        // subscription was made on.
        int? syncThread = null;
        events.Subscribe<Topic>(_ => syncThread = Environment.CurrentManagedThreadId);
        var received = new TaskCompletionSource<(Topic Topic, Thread Thread)>();
        await ui.RunAsync(() => events.SubscribeTask<Topic>(t =>
        {
            received.SetResult((t, Thread.CurrentThread));
            return Task.CompletedTask;
        }));
        events.Subscribe<string>(_ => throw new InvalidOperationException("other topic"));

        await Task.Run(() => events.Publish(new Topic(42)));
        var (topic, thread) = await received.Task.WaitAsync(TimeSpan.FromSeconds(10));

        Assert.Equal(new Topic(42), topic);
        Assert.Same(ui.Thread, thread);
        Assert.NotNull(syncThread);
        Assert.NotEqual(ui.Thread.ManagedThreadId, syncThread);
    }
}
