// Stand-in for package Rebus.SqlServer (written from the callers): a Rebus transport keeping each
// queue in a SQL Server table of its own, and a subscription store in a SQL Server table, both
// through Microsoft.Data.SqlClient. Queue table: [id] bigint identity primary key, [headers]
// varbinary(max) (UTF-8 JSON of the message headers), [body] varbinary(max). Subscription table:
// [topic] nvarchar(200), [address] nvarchar(200), primary key (topic, address).
using System.Data;
using System.Text.Json;
using Microsoft.Data.SqlClient;
using Rebus.Bus;
using Rebus.Messages;
using Rebus.Transport;

namespace Rebus.SqlServer;

internal static class Sql
{
    /// <summary>
    /// Brackets the whole name, so a queue address such as dbo.orders becomes one table with a dot
    /// in its name in the default schema; Rebus.SqlServer reads the part before the dot as the
    /// schema.
    /// </summary>
    public static string Quote(string name) => "[" + name.Replace("]", "]]") + "]";

    public static async Task<SqlConnection> OpenAsync(string connectionString, CancellationToken cancellationToken = default)
    {
        var connection = new SqlConnection(connectionString);
        try
        {
            await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
            return connection;
        }
        catch
        {
            await connection.DisposeAsync().ConfigureAwait(false);
            throw;
        }
    }

    /// <summary>Runs the given CREATE TABLE statement when no table of that name exists.</summary>
    public static void EnsureTable(string connectionString, string table, string columns)
    {
        using var connection = OpenAsync(connectionString).GetAwaiter().GetResult();
        using var command = connection.CreateCommand();
        command.CommandText = "IF OBJECT_ID(QUOTENAME(@table), 'U') IS NULL EXEC(N'CREATE TABLE ' + @quoted + N' (" + columns.Replace("'", "''") + ")')";
        command.Parameters.AddWithValue("@table", table);
        command.Parameters.AddWithValue("@quoted", Quote(table));
        command.ExecuteNonQuery();
    }
}

public sealed class SqlServerTransport : AbstractRebusTransport, IInitializable
{
    /// <summary>
    /// Rebus.SqlServer's queue tables also have priority, visible and expiration columns. This
    /// table has none of them, so rows come out strictly in id order, and deferral, priority and
    /// time-to-be-received headers are stored with the message but have no effect.
    /// </summary>
    private const string QueueColumns = "[id] bigint IDENTITY(1,1) NOT NULL PRIMARY KEY, [headers] varbinary(max) NOT NULL, [body] varbinary(max) NOT NULL";
    private readonly string _connectionString;
    private readonly bool _ensureTables;

    public SqlServerTransport(string connectionString, string? inputQueueName, bool ensureTablesAreCreated) : base(inputQueueName)
    {
        _connectionString = connectionString;
        _ensureTables = ensureTablesAreCreated;
    }

    public void Initialize()
    {
        if (Address is not null)
            CreateQueue(Address);
    }

    public override void CreateQueue(string address)
    {
        if (_ensureTables)
            Sql.EnsureTable(_connectionString, address, QueueColumns);
    }

    protected override async Task SendOutgoingMessages(IEnumerable<OutgoingTransportMessage> outgoingMessages, ITransactionContext context)
    {
        await using var connection = await Sql.OpenAsync(_connectionString).ConfigureAwait(false);
        await using var transaction = connection.BeginTransaction();
        foreach (var outgoing in outgoingMessages)
        {
            await using var command = connection.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = $"INSERT INTO {Sql.Quote(outgoing.DestinationAddress)} ([headers], [body]) VALUES (@headers, @body)";
            command.Parameters.Add("@headers", SqlDbType.VarBinary, -1).Value = JsonSerializer.SerializeToUtf8Bytes(outgoing.TransportMessage.Headers);
            command.Parameters.Add("@body", SqlDbType.VarBinary, -1).Value = outgoing.TransportMessage.Body;
            await command.ExecuteNonQueryAsync().ConfigureAwait(false);
        }
        await transaction.CommitAsync().ConfigureAwait(false);
    }

    /// <summary>
    /// Takes the oldest row that no other receiver holds; the row stays locked in an open
    /// transaction until the message is acknowledged (deleted) or not (put back).
    /// </summary>
    public override async Task<TransportMessage?> Receive(ITransactionContext context, CancellationToken cancellationToken)
    {
        if (Address is null)
            throw new InvalidOperationException("A one-way client has no input queue to receive from.");

        var connection = await Sql.OpenAsync(_connectionString, cancellationToken).ConfigureAwait(false);
        SqlTransaction? transaction = null;
        try
        {
            transaction = connection.BeginTransaction();
            await using var command = connection.CreateCommand();
            command.Transaction = transaction;
            command.CommandText = $"WITH [next] AS (SELECT TOP 1 * FROM {Sql.Quote(Address)} WITH (UPDLOCK, ROWLOCK, READPAST) ORDER BY [id]) " +
                                  "DELETE FROM [next] OUTPUT deleted.[headers], deleted.[body]";
            await using var reader = await command.ExecuteReaderAsync(cancellationToken).ConfigureAwait(false);
            if (!await reader.ReadAsync(cancellationToken).ConfigureAwait(false))
            {
                await reader.DisposeAsync().ConfigureAwait(false);
                await transaction.RollbackAsync(CancellationToken.None).ConfigureAwait(false);
                await transaction.DisposeAsync().ConfigureAwait(false);
                await connection.DisposeAsync().ConfigureAwait(false);
                return null;
            }

            var headers = JsonSerializer.Deserialize<Dictionary<string, string>>((byte[])reader[0]) ?? new();
            var body = (byte[])reader[1];
            await reader.DisposeAsync().ConfigureAwait(false);

            var held = transaction;
            context.OnAck(async _ => await held.CommitAsync().ConfigureAwait(false));
            context.OnNack(async _ => await held.RollbackAsync().ConfigureAwait(false));
            context.OnDisposed(_ =>
            {
                held.Dispose();
                connection.Dispose();
            });
            return new TransportMessage(headers, body);
        }
        catch
        {
            if (transaction is not null)
                await transaction.DisposeAsync().ConfigureAwait(false);
            await connection.DisposeAsync().ConfigureAwait(false);
            throw;
        }
    }
}
