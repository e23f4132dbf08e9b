// Stand-in for package Rebus.SqlServer (written from the callers): the subscription store.
using Microsoft.Data.SqlClient;
using Rebus.Bus;
using Rebus.Subscriptions;

namespace Rebus.SqlServer;

public sealed class SqlServerSubscriptionStorage : ISubscriptionStorage, IInitializable
{
    private readonly string _connectionString;
    private readonly string _table;
    private readonly bool _createTable;

    public SqlServerSubscriptionStorage(string connectionString, string tableName, bool isCentralized, bool automaticallyCreateTables)
    {
        _connectionString = connectionString;
        // Sql.Quote brackets this name whole, so a schema-qualified name such as dbo.Subscriptions
        // names a single table with a dot in it; Rebus.SqlServer splits it into schema and table.
        _table = tableName;
        IsCentralized = isCentralized;
        _createTable = automaticallyCreateTables;
    }

    public bool IsCentralized { get; }

    public void Initialize()
    {
        if (_createTable)
            Sql.EnsureTable(_connectionString, _table,
                "[topic] nvarchar(200) NOT NULL, [address] nvarchar(200) NOT NULL, PRIMARY KEY ([topic], [address])");
    }

    public async Task<IReadOnlyList<string>> GetSubscriberAddresses(string topic)
    {
        await using var connection = await Sql.OpenAsync(_connectionString).ConfigureAwait(false);
        await using var command = connection.CreateCommand();
        command.CommandText = $"SELECT [address] FROM {Sql.Quote(_table)} WHERE [topic] = @topic";
        command.Parameters.AddWithValue("@topic", topic);
        var addresses = new List<string>();
        await using var reader = await command.ExecuteReaderAsync().ConfigureAwait(false);
        while (await reader.ReadAsync().ConfigureAwait(false))
            addresses.Add(reader.GetString(0));
        return addresses;
    }

    public Task RegisterSubscriber(string topic, string subscriberAddress) =>
        ExecuteAsync($"INSERT INTO {Sql.Quote(_table)} ([topic], [address]) SELECT @topic, @address " +
                     $"WHERE NOT EXISTS (SELECT 1 FROM {Sql.Quote(_table)} WITH (UPDLOCK, HOLDLOCK) WHERE [topic] = @topic AND [address] = @address)",
            topic, subscriberAddress);

    public Task UnregisterSubscriber(string topic, string subscriberAddress) =>
        ExecuteAsync($"DELETE FROM {Sql.Quote(_table)} WHERE [topic] = @topic AND [address] = @address", topic, subscriberAddress);

    private async Task ExecuteAsync(string sql, string topic, string address)
    {
        await using var connection = await Sql.OpenAsync(_connectionString).ConfigureAwait(false);
        await using var command = connection.CreateCommand();
        command.CommandText = sql;
        command.Parameters.AddWithValue("@topic", topic);
        command.Parameters.AddWithValue("@address", address);
        await command.ExecuteNonQueryAsync().ConfigureAwait(false);
    }
}
