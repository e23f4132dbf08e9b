/*
 * Builds a Rebus endpoint configuration for a connection string by calling the delegate supplied
 * at construction. It adds no logic of its own.
 */
using System;
using Rebus.Config;

namespace Misazo.MeldeVan.Svc.Messaging;

public class SqlSeverEndpointConfigurationFactory : ISqlSeverEndpointConfigurationFactory
{
    private readonly Func<string, RebusEndpointConfiguration> _factory;
        
    public SqlSeverEndpointConfigurationFactory(Func<string, RebusEndpointConfiguration> factory)
    {
        _factory = factory;
    }

    public RebusEndpointConfiguration Create(string connectionString)
    {
        return _factory.Invoke(connectionString);
    }
}
