/*
 * Blocks until no message of a given type is left in the ServiceBus table and a named distributed
 * lock is free. Handle polls the table every 0.8 seconds. Each row's headers are decoded as UTF-8
 * JSON, and the rbs2-msg-type value is resolved with Type.GetType and compared to the requested
 * type. Once no row matches, it acquires the named SQL Server lock and releases it when the method
 * returns.
 */
using Dapper;
using MediatR;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Abstractions.Sql;

namespace Misazo.MeldeVan.Application.ServiceBus.Query;

public record WaitForMessageProcessing(Type MessageType, string LockName) : IRequest;

public class WaitForMessageProcessingHandler : IRequestHandler<WaitForMessageProcessing>
{
    private readonly IApplicationDbContext _db;
    private readonly ISingleSqlServerDistributedLockFactory _lockFactory;

    public WaitForMessageProcessingHandler(
        IApplicationDbContext db,
        ISingleSqlServerDistributedLockFactory lockFactory
    )
    {
        _db = db;
        _lockFactory = lockFactory;
    }

    public async Task Handle(WaitForMessageProcessing request, CancellationToken cancellationToken)
    {
        var waitTime = TimeSpan.FromSeconds(value: 0.8);
        while (!cancellationToken.IsCancellationRequested)
        {
            var isRunning = await IsMessageInQueueAsync(request.MessageType);
            if (!isRunning)
            {
                break;
            }

            // If the token is cancelled during this pause, Task.Delay throws
            // OperationCanceledException.
            await Task.Delay(waitTime, cancellationToken);
        }

        // Disposing at once means this only waits, for up to one hour, until any current holder of
        // the named lock lets go.
        await using var _ = await _lockFactory
            .Create(request.LockName)
            .TryAcquireAsync(timeout: TimeSpan.FromHours(value: 1), cancellationToken: cancellationToken)
            .ConfigureAwait(false);
    }

    private async Task<bool> IsMessageInQueueAsync(Type messageType)
    {
        var sql = "SELECT [headers] FROM [ServiceBus]";

        var dbConnection = _db.GetDbConnection();

        // Every queued row is read on each poll and filtered in memory.
        var headers = await dbConnection.QueryAsync<byte[]>(sql).ConfigureAwait(false);

        foreach (var header in headers)
        {
            // Type.GetType returns null for a name it cannot resolve, and a missing header also
            // gives null, so such rows never match.
            var headerType = GetMessageType(System.Text.Encoding.UTF8.GetString(header));

            var messageTypeIsCorrect = messageType == headerType;
            if (messageTypeIsCorrect)
            {
                return true;
            }
        }

        return false;
    }

    private static Type GetMessageType(string jsonString)
    {
        using var doc = System.Text.Json.JsonDocument.Parse(jsonString);
        var root = doc.RootElement;

        return root.TryGetProperty(propertyName: "rbs2-msg-type", out var prop)
            ? Type.GetType(typeName: prop.GetString()!)!
            : null!;
    }
}
