// Stand-in for package Rebus.SqlServer (written from the callers): the configuration calls.
using Rebus.SqlServer;
using Rebus.Subscriptions;
using Rebus.Transport;

namespace Rebus.Config;

public class SqlServerTransportOptions
{
    public SqlServerTransportOptions(string connectionString) => ConnectionString = connectionString;

    public string ConnectionString { get; }

    public bool EnsureTablesAreCreated { get; private set; } = true;

    /// <summary>False: the queue tables must exist already; true (the default): missing ones are created.</summary>
    public SqlServerTransportOptions SetEnsureTablesAreCreated(bool ensureTablesAreCreated)
    {
        EnsureTablesAreCreated = ensureTablesAreCreated;
        return this;
    }
}

public static class SqlServerConfigurationExtensions
{
    public static SqlServerTransportOptions UseSqlServer(this StandardConfigurer<ITransport> configurer,
        SqlServerTransportOptions transportOptions, string inputQueueName)
    {
        configurer.Register(_ => new SqlServerTransport(transportOptions.ConnectionString, inputQueueName, transportOptions.EnsureTablesAreCreated));
        return transportOptions;
    }

    public static SqlServerTransportOptions UseSqlServerAsOneWayClient(this StandardConfigurer<ITransport> configurer,
        SqlServerTransportOptions transportOptions)
    {
        configurer.Register(_ => new SqlServerTransport(transportOptions.ConnectionString, null, transportOptions.EnsureTablesAreCreated));
        OneWayClientBackdoor.ConfigureOneWayClient(configurer);
        return transportOptions;
    }

    /// <summary>Ambient-transaction enlisting is not done; the callers pass false.</summary>
    public static void StoreInSqlServer(this StandardConfigurer<ISubscriptionStorage> configurer, string connectionString,
        string tableName, bool isCentralized = false, bool automaticallyCreateTables = true, bool enlistInAmbientTransaction = false)
    {
        configurer.Register(_ => new SqlServerSubscriptionStorage(connectionString, tableName, isCentralized, automaticallyCreateTables));
    }
}
