/*
 * Routes published events to typed subscribers through one shared subject: every publish goes to
 * every subscription, and each subscription keeps only values of its own event type.
 */
using System;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Shared.Extensions;

namespace Misazo.MeldeVan.Infrastructure.Services;

public class EventAggregator : IEventAggregator, IDisposable
{
	private readonly Subject<object> _subject = new Subject<object>();
	private bool _disposed;

    /// <summary>
    /// OfType matches by runtime type, so a subscriber to a base type or interface also receives
    /// derived events, and null values are dropped; AsObservable hides the subject from callers.
    /// </summary>
    private IObservable<TEvent> Observable<TEvent>() => _subject.OfType<TEvent>().AsObservable();

	/// <summary>
	/// Delivery runs synchronously on the caller's thread, in the order of subscription.
	/// </summary>
	public void Publish<TEvent>(TEvent value) => _subject.OnNext(value);

    public IDisposable Subscribe<TEvent>(Action<TEvent> onNext) => this.Observable<TEvent>().Subscribe(onNext);

	public IDisposable SubscribeTask<TEvent>(Func<Task> onNextAsync) => this.Observable<TEvent>().SubscribeTask(onNextAsync);

	public IDisposable SubscribeTask<TEvent>(Func<TEvent, Task> onNextAsync) => this.Observable<TEvent>().SubscribeTask(onNextAsync);

	public IDisposable SubscribeConcurrentTask<TEvent>(Func<Task> onNextAsync) => this.Observable<TEvent>().SubscribeConcurrentTask(onNextAsync);

	public IDisposable SubscribeConcurrentTask<TEvent>(Func<TEvent, Task> onNextAsync) => this.Observable<TEvent>().SubscribeConcurrentTask(onNextAsync);

	public void Dispose() => Dispose(true);

	protected virtual void Dispose(bool disposing)
	{
		// The guard makes repeated Dispose calls harmless; after the first, Publish and
		// subscribing throw ObjectDisposedException from the disposed subject.
		if (_disposed)
		{
			return;
		}

		_subject.Dispose();
		_disposed = true;
	}
}
