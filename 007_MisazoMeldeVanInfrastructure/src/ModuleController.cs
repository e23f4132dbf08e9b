/*
 * Defers starting the generic host until a StartHostedServices event is published. When Autofac
 * starts this component, Start subscribes a task handler on the event aggregator, and that handler
 * returns the host's StartAsync task.
 */
using System.Threading.Tasks;
using Autofac;
using Microsoft.Extensions.Hosting;
using Misazo.MeldeVan.Infrastructure.EventTopics;
using Misazo.MeldeVan.Infrastructure.Interfaces;

namespace Misazo.MeldeVan.Infrastructure;

public class ModuleController : IStartable
{
    public ModuleController(IEventAggregator events, IHost host)
    {
        _events = events;
        _host = host;
    }

    public void Start()
    {
        _events.SubscribeTask<StartHostedServices>(StartHostedServicesAsync);
    }

    private Task StartHostedServicesAsync()
    {
        return _host.StartAsync();
    }

    private readonly IEventAggregator _events;
    private readonly IHost _host;
}
