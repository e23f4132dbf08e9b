// Stand-in for package DistributedLock.SqlServer (written from the callers): an exclusive lock held
// by a session-owned SQL Server application lock (sp_getapplock / sp_releaseapplock) on a
// connection of its own, built on DistributedLock.Core's IDistributedLock.
using System.Data;
using Microsoft.Data.SqlClient;

namespace Medallion.Threading.SqlServer;

public sealed class SqlConnectionOptionsBuilder
{
    internal TimeSpan? Keepalive { get; private set; }

    /// <summary>Runs a trivial query on the held connection at this cadence so it is not dropped as idle.</summary>
    public SqlConnectionOptionsBuilder KeepaliveCadence(TimeSpan keepaliveCadence)
    {
        Keepalive = keepaliveCadence;
        return this;
    }
}

public sealed class SqlDistributedLock : IDistributedLock
{
    private readonly string _connectionString;
    private readonly TimeSpan? _keepalive;

    /// <summary>
    /// DistributedLock.SqlServer's constructor also takes exactName and, by default, turns a name
    /// too long for sp_getapplock into a hashed safe name; this stub has no such parameter and
    /// sends the name to sp_getapplock unchanged.
    /// </summary>
    public SqlDistributedLock(string name, string connectionString, Action<SqlConnectionOptionsBuilder>? options = null)
    {
        Name = name ?? throw new ArgumentNullException(nameof(name));
        _connectionString = connectionString ?? throw new ArgumentNullException(nameof(connectionString));
        var builder = new SqlConnectionOptionsBuilder();
        options?.Invoke(builder);
        _keepalive = builder.Keepalive;
    }

    public string Name { get; }

    public SqlDistributedLockHandle? TryAcquire(TimeSpan timeout = default, CancellationToken cancellationToken = default) =>
        TryAcquireAsync(timeout, cancellationToken).AsTask().GetAwaiter().GetResult();

    public SqlDistributedLockHandle Acquire(TimeSpan? timeout = null, CancellationToken cancellationToken = default) =>
        AcquireAsync(timeout, cancellationToken).AsTask().GetAwaiter().GetResult();

    public ValueTask<SqlDistributedLockHandle?> TryAcquireAsync(TimeSpan timeout = default, CancellationToken cancellationToken = default) =>
        new(AcquireCoreAsync(ToMilliseconds(timeout), cancellationToken));

    public async ValueTask<SqlDistributedLockHandle> AcquireAsync(TimeSpan? timeout = null, CancellationToken cancellationToken = default) =>
        await AcquireCoreAsync(timeout is { } t ? ToMilliseconds(t) : -1, cancellationToken).ConfigureAwait(false)
        ?? throw new TimeoutException($"Timeout exceeded when trying to acquire the lock '{Name}'.");

    IDistributedSynchronizationHandle? IDistributedLock.TryAcquire(TimeSpan timeout, CancellationToken cancellationToken) =>
        TryAcquire(timeout, cancellationToken);

    IDistributedSynchronizationHandle IDistributedLock.Acquire(TimeSpan? timeout, CancellationToken cancellationToken) =>
        Acquire(timeout, cancellationToken);

    async ValueTask<IDistributedSynchronizationHandle?> IDistributedLock.TryAcquireAsync(TimeSpan timeout, CancellationToken cancellationToken) =>
        await TryAcquireAsync(timeout, cancellationToken).ConfigureAwait(false);

    async ValueTask<IDistributedSynchronizationHandle> IDistributedLock.AcquireAsync(TimeSpan? timeout, CancellationToken cancellationToken) =>
        await AcquireAsync(timeout, cancellationToken).ConfigureAwait(false);

    /// <summary>
    /// Here a negative timeout other than InfiniteTimeSpan counts as 0, and a timeout above
    /// int.MaxValue milliseconds is cut down to that value; DistributedLock throws
    /// ArgumentOutOfRangeException in both cases.
    /// </summary>
    private static int ToMilliseconds(TimeSpan timeout) =>
        timeout == Timeout.InfiniteTimeSpan ? -1 : (int)Math.Min(int.MaxValue, Math.Max(0, timeout.TotalMilliseconds));

    private async Task<SqlDistributedLockHandle?> AcquireCoreAsync(int timeoutMilliseconds, CancellationToken cancellationToken)
    {
        var connection = new SqlConnection(_connectionString);
        try
        {
            await connection.OpenAsync(cancellationToken).ConfigureAwait(false);
            await using var command = connection.CreateCommand();
            command.CommandText = "sp_getapplock";
            command.CommandType = CommandType.StoredProcedure;
            command.CommandTimeout = 0;
            command.Parameters.AddWithValue("@Resource", Name);
            command.Parameters.AddWithValue("@LockMode", "Exclusive");
            command.Parameters.AddWithValue("@LockOwner", "Session");
            command.Parameters.AddWithValue("@LockTimeout", timeoutMilliseconds);
            var result = command.Parameters.Add("@Result", SqlDbType.Int);
            result.Direction = ParameterDirection.ReturnValue;
            await command.ExecuteNonQueryAsync(cancellationToken).ConfigureAwait(false);

            var code = (int)result.Value;
            if (code >= 0)
                return new SqlDistributedLockHandle(Name, connection, _keepalive);
            if (code == -1)
            {
                await connection.DisposeAsync().ConfigureAwait(false);
                return null;
            }
            throw new InvalidOperationException($"sp_getapplock failed for '{Name}' with code {code}.");
        }
        catch
        {
            await connection.DisposeAsync().ConfigureAwait(false);
            throw;
        }
    }
}

public sealed class SqlDistributedLockHandle : IDistributedSynchronizationHandle
{
    private readonly string _name;
    private readonly SemaphoreSlim _gate = new(1, 1);
    private readonly Timer? _keepalive;
    private SqlConnection? _connection;

    internal SqlDistributedLockHandle(string name, SqlConnection connection, TimeSpan? keepalive)
    {
        _name = name;
        _connection = connection;
        if (keepalive is { } cadence && cadence > TimeSpan.Zero && cadence != Timeout.InfiniteTimeSpan)
            _keepalive = new Timer(_ => KeepaliveAsync().GetAwaiter().GetResult(), null, cadence, cadence);
    }

    /// <summary>
    /// This stub always returns CancellationToken.None, so losing the held connection never
    /// signals; DistributedLock.SqlServer's token is cancelled when that connection is lost.
    /// </summary>
    public CancellationToken HandleLostToken => CancellationToken.None;

    private async Task KeepaliveAsync()
    {
        if (!await _gate.WaitAsync(0).ConfigureAwait(false))
            return;
        try
        {
            if (_connection is null)
                return;
            await using var command = _connection.CreateCommand();
            command.CommandText = "SELECT 1";
            await command.ExecuteScalarAsync().ConfigureAwait(false);
        }
        catch
        {
            // A failed keepalive shows itself when the lock is released.
        }
        finally
        {
            _gate.Release();
        }
    }

    public void Dispose() => DisposeAsync().AsTask().GetAwaiter().GetResult();

    public async ValueTask DisposeAsync()
    {
        if (_keepalive is not null)
            await _keepalive.DisposeAsync().ConfigureAwait(false);
        await _gate.WaitAsync().ConfigureAwait(false);
        try
        {
            var connection = Interlocked.Exchange(ref _connection, null);
            if (connection is null)
                return;
            await using (connection.ConfigureAwait(false))
            {
                if (connection.State == ConnectionState.Open)
                {
                    await using var command = connection.CreateCommand();
                    command.CommandText = "sp_releaseapplock";
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.AddWithValue("@Resource", _name);
                    command.Parameters.AddWithValue("@LockOwner", "Session");
                    await command.ExecuteNonQueryAsync().ConfigureAwait(false);
                }
            }
        }
        finally
        {
            _gate.Release();
        }
    }
}
