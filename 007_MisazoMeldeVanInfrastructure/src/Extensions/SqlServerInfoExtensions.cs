/*
 * Builds a Rebus one-way client configuration on the SQL Server transport from the server's
 * connection string. Every given message type is routed to the single ServiceBus endpoint,
 * subscriptions are stored in the ServiceBusSubscription table, and messages are serialized as
 * camel-case JSON. Table creation is turned off, so the transport tables must already exist, and
 * the caller still has to start the returned configurer.
 */
using System;
using System.Text.Json;
using Rebus.Config;
using Rebus.Routing.TypeBased;
using Rebus.Retry.Simple;
using Rebus.Serialization.Json;
using Rebus.Subscriptions;
using Misazo.MeldeVan.Abstractions.Sql;

namespace Misazo.MeldeVan.Infrastructure.Extensions;

public static class SqlServerInfoExtensions
{
    private const string EndpointName = "ServiceBus";

    public static RebusConfigurer GetOneWayBusConfiguration(this ISqlServerInfo server, params Type[] messageTypes)
    {
        var connectionString = server.GetConnectionString();
        var transportOptions = new SqlServerTransportOptions(connectionString);
        transportOptions.SetEnsureTablesAreCreated(false);

        return Configure.OneWayClient()
            .Transport(t => t.UseSqlServerAsOneWayClient(transportOptions))
            .Subscriptions(s => s.StoreInSqlServer(connectionString, "ServiceBusSubscription", false))
            .Routing(r =>
            {
                var cfg = r.TypeBased();
                foreach (var messageType in messageTypes)
                {
                    // Map returns the builder, so the result is reassigned to keep adding
                    // mappings.
                    cfg = cfg.Map(messageType, EndpointName);
                }
            })
            .Serialization(s => s.UseSystemTextJson(
                    new JsonSerializerOptions()
                    {
                        PropertyNamingPolicy = JsonNamingPolicy.CamelCase
                    }))
            .Options(o =>
            {
                o.RetryStrategy("ServiceBusError", 0, false, int.MaxValue, 10, 10);
            });
    }
}
