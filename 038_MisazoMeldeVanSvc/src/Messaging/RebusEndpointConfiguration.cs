using System;
using Rebus.Config;

namespace Misazo.MeldeVan.Svc.Messaging;

/// <summary>
/// Activator is disposed together with the bus by BusStarter.
/// </summary>
public sealed partial record RebusEndpointConfiguration(RebusConfigurer Configurer, IDisposable Activator);
