/*
 * Builds a Rebus endpoint configuration whose message handlers come from the dependency injection
 * container. The public constructor wraps the provider in a ServiceProviderHandlerActivator. The
 * private constructor gives that activator to Configure.With, applies the caller's logging,
 * transport, subscription, serialization and options actions in that order, then passes the
 * configurer and the same activator onward. For each message the activator opens a scope, resolves
 * every matching handler type from it, and ties the scope's lifetime to the transaction context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Rebus.Activation;
using Rebus.Config;
using Rebus.Handlers;
using Rebus.Logging;
using Rebus.Serialization;
using Rebus.Subscriptions;
using Rebus.Transport;

namespace Misazo.MeldeVan.Svc.Messaging;

public sealed partial record RebusEndpointConfiguration
{
    /// <summary>
    /// Builds the Rebus configuration of one endpoint; its message handlers are resolved from the
    /// service provider, one scope per received message.
    /// </summary>
    public RebusEndpointConfiguration(
        IServiceProvider provider,
        Action<RebusLoggingConfigurer> logging,
        Action<StandardConfigurer<ITransport>> transport,
        Action<StandardConfigurer<ISubscriptionStorage>> subscriptions,
        Action<StandardConfigurer<ISerializer>> serialization,
        Action<OptionsConfigurer> options)
        : this(new ServiceProviderHandlerActivator(provider), logging, transport, subscriptions, serialization, options)
    {
    }

    /// <summary>
    /// A constructor initializer cannot otherwise reuse a value it creates, so this step takes the
    /// activator as a parameter. That way the one instance both feeds Configure.With and travels
    /// along with the configurer.
    /// </summary>
    private RebusEndpointConfiguration(
        ServiceProviderHandlerActivator activator,
        Action<RebusLoggingConfigurer> logging,
        Action<StandardConfigurer<ITransport>> transport,
        Action<StandardConfigurer<ISubscriptionStorage>> subscriptions,
        Action<StandardConfigurer<ISerializer>> serialization,
        Action<OptionsConfigurer> options)
        : this(Configure.With(activator)
                .Logging(logging)
                .Transport(transport)
                .Subscriptions(subscriptions)
                .Serialization(serialization)
                .Options(options),
            activator)
    {
    }

    /// <summary>
    /// Hands Rebus the handlers of this assembly (the IHandleMessages implementations registered in
    /// the container) that accept the received message.
    /// </summary>
    private sealed class ServiceProviderHandlerActivator(IServiceProvider provider) : IHandlerActivator, IDisposable
    {
        /// <summary>
        /// Scanned once, when the type is first used: it collects every concrete class in this
        /// assembly that implements some IHandleMessages&lt;&gt;. Each of these must also be
        /// registered in the container, because GetRequiredService throws for an unregistered type.
        /// </summary>
        private static readonly Type[] HandlerTypes = typeof(ServiceProviderHandlerActivator).Assembly.GetTypes()
            .Where(t => t is { IsClass: true, IsAbstract: false } && t.GetInterfaces()
                .Any(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IHandleMessages<>)))
            .ToArray();

        public Task<IEnumerable<IHandleMessages<TMessage>>> GetHandlers<TMessage>(TMessage message, ITransactionContext transactionContext)
        {
            var scope = provider.CreateScope();
            // The scope lives until the transaction context is disposed, so the handlers and their
            // scoped dependencies stay alive for the whole handling of the message. Two handlers
            // of one message share this one scope.
            transactionContext.OnDisposed(_ => scope.Dispose());

            // ToList resolves the handlers now, inside the new scope; with no matching type the
            // list is empty.
            var handlers = HandlerTypes
                .Where(t => typeof(IHandleMessages<TMessage>).IsAssignableFrom(t))
                .Select(t => (IHandleMessages<TMessage>)scope.ServiceProvider.GetRequiredService(t))
                .ToList();

            return Task.FromResult<IEnumerable<IHandleMessages<TMessage>>>(handlers);
        }

        /// <summary>
        /// Empty because the scopes are released by their transaction contexts; the activator holds
        /// no resources of its own.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
