using System;
using System.Threading.Tasks;

namespace Misazo.MeldeVan.Infrastructure.Interfaces;

/// <summary>
/// Topic-based messaging between modules: a topic is the published object's type.
/// </summary>
public interface IEventAggregator
{
    void Publish<TEvent>(TEvent value);

    IDisposable Subscribe<TEvent>(Action<TEvent> onNext);

    IDisposable SubscribeTask<TEvent>(Func<Task> onNextAsync);

    IDisposable SubscribeTask<TEvent>(Func<TEvent, Task> onNextAsync);

    IDisposable SubscribeConcurrentTask<TEvent>(Func<Task> onNextAsync);

    IDisposable SubscribeConcurrentTask<TEvent>(Func<TEvent, Task> onNextAsync);
}
