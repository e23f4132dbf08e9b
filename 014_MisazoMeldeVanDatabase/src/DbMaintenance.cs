/*
 * Runs maintenance on the SQL Server database named by the server info. It shrinks the log,
 * reports and fixes index fragmentation, purges soft-deleted rows, reads size and backup facts,
 * takes copy-only backups to disk or to a URL, and detects Azure SQL Database. Each method opens
 * its own connection through the provider factory and disposes it when done, so no connection
 * state is shared and the methods can run in any order. All SQL goes through Dapper, most of it
 * with commandTimeout 0, which means no time limit.
 */
using System.Data.Common;
using Dapper;
using Microsoft.Data.SqlClient;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Database.Extensions;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Database.Models;

namespace Misazo.MeldeVan.Database;

/// <inheritdoc cref="IDbMaintenance"/>
public class DbMaintenance : IDbMaintenance
{
    private readonly DbProviderFactory _dbProvider;
    private readonly ISqlServerInfo _serverInfo;

    public DbMaintenance(DbProviderFactory dbProviderFactory, ISqlServerInfo serverInfo)
    {
        _dbProvider = dbProviderFactory;
        _serverInfo = serverInfo;
    }

    /// <summary>
    /// Every method gets a new connection from here, and none is kept in a field.
    /// </summary>
    private DbConnection CreateConnection() => _dbProvider.CreateConnection(_serverInfo);

    /// <inheritdoc cref="IDbMaintenance.ShrinkLogFileAsync"/>
    public async Task ShrinkLogFileAsync()
    {
        var connection = CreateConnection();
        // The connection is disposed asynchronously when the method ends, and
        // ConfigureAwait(false) keeps that disposal off the caller's context.
        await using var _ = connection.ConfigureAwait(false);
        // Type 1 in sys.database_files is the log file. If there are several log files, TOP 1
        // picks one of them.
        await connection.ExecuteAsync(
            "DECLARE @fileId int = (SELECT TOP 1 [file_id] FROM sys.database_files WHERE [type] = 1); DBCC SHRINKFILE (@fileId);",
            commandTimeout: 0).ConfigureAwait(false);
    }

    /// <inheritdoc cref="IDbMaintenance.GetFragmentationInfoAsync"/>
    public async Task<List<IndexStats>> GetFragmentationInfoAsync(int minPercentage)
    {
        var connection = CreateConnection();
        await using var _ = connection.ConfigureAwait(false);
        // The LIMITED scan mode is the cheapest, and heaps have no index name, so the IS NOT NULL
        // filter drops them. With minPercentage 10, an index at 12.345 % is listed as 12.35 and
        // one at 9.99 % is not. The most fragmented indexes come first.
        var result = await connection.QueryAsync<IndexStats>(
            @"SELECT i.[name] AS IndexName, t.[name] AS TableName, CAST(s.avg_fragmentation_in_percent AS decimal(9, 2)) AS FragPercent
FROM sys.dm_db_index_physical_stats(DB_ID(), NULL, NULL, NULL, 'LIMITED') s
JOIN sys.indexes i ON i.[object_id] = s.[object_id] AND i.index_id = s.index_id
JOIN sys.tables t ON t.[object_id] = s.[object_id]
WHERE i.[name] IS NOT NULL AND s.avg_fragmentation_in_percent >= @minPercentage
ORDER BY s.avg_fragmentation_in_percent DESC",
            new { minPercentage }, commandTimeout: 0).ConfigureAwait(false);
        // An empty list means no index reaches the threshold.
        return result.ToList();
    }

    /// <inheritdoc cref="IDbMaintenance.IndexOptimizeAsync"/>
    public async Task IndexOptimizeAsync()
    {
        // The rebuild test is strictly greater, so an index at exactly 30 % is reorganized, one at
        // 30.1 % is rebuilt and one at 4.9 % is left alone. Each statement quotes the schema,
        // table and index names with QUOTENAME, and the cursor runs the statements one by one on
        // user tables only.
        var connection = CreateConnection();
        await using var _ = connection.ConfigureAwait(false);
        // Above 30 % an index is rebuilt, from 5 % reorganized.
        await connection.ExecuteAsync(
            @"DECLARE @sql nvarchar(max);
DECLARE c CURSOR LOCAL FAST_FORWARD FOR
SELECT N'ALTER INDEX ' + QUOTENAME(i.[name]) + N' ON ' + QUOTENAME(OBJECT_SCHEMA_NAME(i.[object_id])) + N'.' + QUOTENAME(OBJECT_NAME(i.[object_id]))
       + CASE WHEN s.avg_fragmentation_in_percent > 30 THEN N' REBUILD' ELSE N' REORGANIZE' END
FROM sys.dm_db_index_physical_stats(DB_ID(), NULL, NULL, NULL, 'LIMITED') s
JOIN sys.indexes i ON i.[object_id] = s.[object_id] AND i.index_id = s.index_id
WHERE i.[name] IS NOT NULL AND OBJECTPROPERTY(i.[object_id], 'IsUserTable') = 1 AND s.avg_fragmentation_in_percent >= 5;
OPEN c;
FETCH NEXT FROM c INTO @sql;
WHILE @@FETCH_STATUS = 0
BEGIN
    EXEC sp_executesql @sql;
    FETCH NEXT FROM c INTO @sql;
END
CLOSE c;
DEALLOCATE c;",
            commandTimeout: 0).ConfigureAwait(false);
    }

    /// <inheritdoc cref="IDbMaintenance.ClearSoftDeletedRecordsAsync"/>
    public async Task<Dictionary<string, List<string>>> ClearSoftDeletedRecordsAsync(Action<int?> callback)
    {
        // The result maps each table name to the message from its last failed delete.
        var errors = new Dictionary<string, List<string>>();
        var connection = CreateConnection();
        await using var _ = connection.ConfigureAwait(false);
        // A null progress value goes out before any table is known, and later values are whole
        // percentages.
        callback(null);
        // Only dbo tables that have both an IsDeleted and an Id column are purged, in name order.
        var tables = (await connection.QueryAsync<string>(
            @"SELECT t.[name] FROM sys.tables t
JOIN sys.columns d ON d.[object_id] = t.[object_id] AND d.[name] = 'IsDeleted'
JOIN sys.columns k ON k.[object_id] = t.[object_id] AND k.[name] = 'Id'
WHERE SCHEMA_NAME(t.[schema_id]) = 'dbo'
ORDER BY t.[name]").ConfigureAwait(false)).ToList();

        // A row still referenced by another row fails on its foreign key; such tables are tried
        // again after the others, as long as a pass clears a table. The tables that still fail are
        // returned with the reason the database gave.
        var pending = tables;
        // done counts successful deletes across all passes, so progress keeps rising when a
        // retried table finally succeeds. With 8 tables, the third success reports 3 * 100 / 8 =
        // 37 by integer division.
        int done = 0;
        while (pending.Count > 0)
        {
            // Each pass starts with an empty map, so a table that succeeds on retry drops out and
            // only the latest failures remain.
            errors.Clear();
            foreach (var table in pending)
            {
                try
                {
                    await connection.ExecuteAsync(
                        "DECLARE @sql nvarchar(max) = N'DELETE FROM [dbo].' + QUOTENAME(@table) + N' WHERE [IsDeleted] = 1'; EXEC sp_executesql @sql;",
                        new { table }, commandTimeout: 0).ConfigureAwait(false);
                    done++;
                    callback(tables.Count == 0 ? 100 : done * 100 / tables.Count);
                }
                catch (SqlException e) when (e.Number == 547)
                {
                    // Only error 547, a constraint conflict, is caught. Any other exception ends
                    // the method, and tables already purged stay purged.
                    errors[table] = [e.Message];
                }
            }

            // If every pending table failed again, another pass would change nothing. For example,
            // pass 1 clears 5 of 7 tables, pass 2 clears one more, and pass 3 fails on the last
            // table again and stops here.
            if (errors.Count == pending.Count)
                break;
            // ToList copies the keys, because iterating errors.Keys directly would break once
            // errors.Clear runs at the start of the next pass.
            pending = errors.Keys.ToList();
        }

        // An empty map means every table was cleared.
        return errors;
    }

    /// <inheritdoc cref="IDbMaintenance.GetDatabaseInfoAsync"/>
    public async Task<DatabaseInfo> GetDatabaseInfoAsync()
    {
        var connection = CreateConnection();
        await using var _ = connection.ConfigureAwait(false);
        // Sizes in sys.database_files are counted in 8 KB pages, so pages * 8 / 1024.0 gives
        // megabytes, and 12800 pages give 100.00. Type 0 is data files and type 1 is the log.
        // ISNULL turns a missing file type into 0. The backup dates stay null when msdb holds no
        // full (D) or log (L) backup of this database.
        return await connection.QuerySingleAsync<DatabaseInfo>(
            @"SELECT
    CAST(ISNULL((SELECT SUM(CAST(size AS bigint)) FROM sys.database_files WHERE [type] = 0), 0) * 8 / 1024.0 AS decimal(18, 2)) AS DatabaseFileSizeMb,
    CAST(ISNULL((SELECT SUM(CAST(FILEPROPERTY([name], 'SpaceUsed') AS bigint)) FROM sys.database_files WHERE [type] = 0), 0) * 8 / 1024.0 AS decimal(18, 2)) AS DatabaseUsedMb,
    CAST(ISNULL((SELECT SUM(CAST(size AS bigint)) FROM sys.database_files WHERE [type] = 1), 0) * 8 / 1024.0 AS decimal(18, 2)) AS LogFileSizeMb,
    CAST(ISNULL((SELECT SUM(CAST(FILEPROPERTY([name], 'SpaceUsed') AS bigint)) FROM sys.database_files WHERE [type] = 1), 0) * 8 / 1024.0 AS decimal(18, 2)) AS LogUsedMb,
    (SELECT recovery_model_desc FROM sys.databases WHERE database_id = DB_ID()) AS RecoveryModel,
    (SELECT MAX(backup_finish_date) FROM msdb.dbo.backupset WHERE database_name = DB_NAME() AND [type] = 'D') AS LastDatabaseBackup,
    (SELECT MAX(backup_finish_date) FROM msdb.dbo.backupset WHERE database_name = DB_NAME() AND [type] = 'L') AS LastLogBackup")
            .ConfigureAwait(false);
    }

    /// <inheritdoc cref="IDbMaintenance.BackupToDiskAsync"/>
    public async Task BackupToDiskAsync(string dir, CancellationToken cancellationToken = default)
    {
        var connection = CreateConnection();
        await using var _ = connection.ConfigureAwait(false);
        var database = _serverInfo.DatabaseName;
        // The file name is the database name plus the local time as yyyyMMddHHmmss, so backups
        // taken in different seconds get different files. The server itself writes the file, so
        // dir is a path as the server sees it.
        var path = Path.Combine(dir, $"{database}_{DateTime.Now:yyyyMMddHHmmss}.bak");
        // COPY_ONLY leaves the regular backup chain untouched, INIT overwrites a file of the same
        // name, and the token can cancel the command.
        await connection.ExecuteAsync(new CommandDefinition(
            "BACKUP DATABASE @database TO DISK = @path WITH COPY_ONLY, INIT",
            new { database, path }, commandTimeout: 0, cancellationToken: cancellationToken)).ConfigureAwait(false);
    }

    /// <inheritdoc cref="IDbMaintenance.BackupToUrlAsync"/>
    public async Task BackupToUrlAsync(string url, string credential, string sasToken, CancellationToken cancellationToken = default)
    {
        var connection = CreateConnection();
        await using var _ = connection.ConfigureAwait(false);
        // The credential is altered if it exists and created otherwise, with its name quoted by
        // QUOTENAME and the token quoted with single quotes. The backup then runs in the same
        // batch. A trailing slash on url gives a double slash in the file address.
        var database = _serverInfo.DatabaseName;
        var file = $"{url}/{database}_{DateTime.Now:yyyyMMddHHmmss}.bak";
        // The credential is named by the container address and holds the signed token.
        await connection.ExecuteAsync(new CommandDefinition(
            @"DECLARE @sql nvarchar(max) = CASE WHEN EXISTS (SELECT 1 FROM sys.credentials WHERE [name] = @credential)
    THEN N'ALTER' ELSE N'CREATE' END + N' CREDENTIAL ' + QUOTENAME(@credential)
    + N' WITH IDENTITY = ''SHARED ACCESS SIGNATURE'', SECRET = ' + QUOTENAME(@sasToken, '''');
EXEC sp_executesql @sql;
BACKUP DATABASE @database TO URL = @file WITH COPY_ONLY;",
            new { credential, sasToken, database, file }, commandTimeout: 0, cancellationToken: cancellationToken))
            .ConfigureAwait(false);
    }

    /// <inheritdoc cref="IDbMaintenance.IsAzureSqlDatabaseAsync"/>
    public async Task<bool> IsAzureSqlDatabaseAsync()
    {
        var connection = CreateConnection();
        await using var _ = connection.ConfigureAwait(false);
        // Engine edition 5 is Azure SQL Database.
        var edition = await connection.ExecuteScalarAsync<int>("SELECT CAST(SERVERPROPERTY('EngineEdition') AS int)")
            .ConfigureAwait(false);
        // Any other engine edition gives false.
        return edition == 5;
    }
}
