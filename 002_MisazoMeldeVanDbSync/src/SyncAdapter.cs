/*
 * Synchronizes one entity table between two SQL Server databases. The constructor reads the EF
 * Core model once and builds SQL templates. SyncAsync opens both connections and gets changed ids
 * from two DataSnapshot instances. For each enabled direction, ApplyChangesAsync bulk copies the
 * changed rows into a session temp table on the other side, then MERGEs that table into the real
 * one. Placeholders left in the templates ({0}, {collation}, {tableName}) are filled per call.
 */
using Dapper;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Storage;
using Microsoft.Data.SqlClient;
using Misazo.MeldeVan.Domain.Interfaces;
using Misazo.MeldeVan.EntityFramework;
using System.Data.Common;
using System.Data;
using System.Linq.Expressions;
using FastMember;

namespace Misazo.MeldeVan.DbSync;

public class SyncAdapter<TEntity> : SyncAdapterShared, ISyncAdapter where TEntity : class, IEntity
{
    private readonly IDbContextFactory _sourceContextFactory;
    private readonly IDbContextFactory _targetContextFactory;
    private readonly SyncDirection _direction;
    private readonly DataSnapshot<TEntity> _source;
    private readonly DataSnapshot<TEntity> _target;
    /// <summary>
    /// Select for up to 1000 ids passed as one ';'-joined parameter; still holds the {collation}
    /// placeholder.
    /// </summary>
    private readonly string _selectSql1;
    /// <summary>
    /// Select for larger id sets joined to a temp key table; holds {collation} and {tableName}
    /// placeholders.
    /// </summary>
    private readonly string _selectSql2;
    /// <summary>
    /// MERGE template whose {0} is replaced by the temp table name.
    /// </summary>
    private readonly string _mergeSql;
    private readonly string _createTemporaryTableSql;
    private readonly string _createTemporaryKeyTableSql;
    private readonly IRelationalTypeMappingSource _typeMapping;

    public SyncAdapter(IDbContextFactory sourceContextFactory,
        IDbContextFactory targetContextFactory,
        SyncDirection direction,
        Expression<Func<TEntity, bool>> predicate = null)
    {
        _sourceContextFactory = sourceContextFactory;
        _targetContextFactory = targetContextFactory;
        _direction = direction;
        // This context only supplies the model and type mapping and is disposed when the
        // constructor returns.
        using var context = sourceContextFactory.CreateDbContext();
        _typeMapping = context.GetService<IRelationalTypeMappingSource>();
        // Both snapshots get the same optional predicate.
        _source = new DataSnapshot<TEntity>(sourceContextFactory, predicate);
        _target = new DataSnapshot<TEntity>(targetContextFactory, predicate);
        var entityType = context.Model.FindEntityType(typeof(TEntity));
        // Concurrency tokens are dropped from every column list, so they are neither copied into
        // the temp table nor written by the MERGE.
        var properties = entityType.GetProperties().Where(c => !c.IsConcurrencyToken).ToList();
        // Falls back to dbo when the model gives no schema.
        string schema = entityType.GetSchema() ?? "dbo";
        string tableName = entityType.GetTableName();
        // EF Core's GetProperty throws when the entity has no property named Id or Modified, so
        // both are required.
        string idColumn = ColumnName(entityType.GetProperty("Id"));
        string modifiedColumn = ColumnName(entityType.GetProperty("Modified"));
        string columnDefinitions = string.Join(", ", properties.Select(ColumnDefinition));
        // The literal {collation} makes ColumnName append " COLLATE {collation}" to text-typed
        // columns only; the placeholder is filled just before the select runs.
        string selectColumns = string.Join(", ", properties.Select(c => ColumnName(c, "{collation}")));
        // The key is left out of the update list because it is the join column.
        string updateColumns = string.Join(", ", properties.Where(c => !c.IsPrimaryKey()).Select(c => string.Format("t.{0} = s.{0}", ColumnName(c))));
        string insertColumns = string.Join(", ", properties.Select(c => ColumnName(c)));
        string insertValues = string.Join(", ", properties.Select(c => "s." + ColumnName(c)));
        _createTemporaryTableSql = "CREATE TABLE {0}(" + columnDefinitions + ");";
        // The single Id column matches the Id property of the anonymous objects bulk copied into
        // it.
        _createTemporaryKeyTableSql = "CREATE TABLE {0}([Id] [UNIQUEIDENTIFIER] NOT NULL);";
        _selectSql1 = $"SELECT {selectColumns} FROM [{schema}].[{tableName}] WHERE {idColumn} IN (SELECT [value] FROM STRING_SPLIT(@Ids, ';'))";
        // The doubled braces leave a literal {tableName} for GetReaderAsync to replace.
        _selectSql2 = $"SELECT {selectColumns} FROM [{schema}].[{tableName}] WHERE {idColumn} IN (SELECT [Id] FROM [{{tableName}}]);";
        // A matched row is updated only when the incoming Modified is newer: a target row stamped
        // 10:00 is overwritten by a source row stamped 10:05, while an equal or later target stamp
        // is kept. Missing target rows are inserted; rows absent from the incoming side are never
        // deleted.
        _mergeSql = $"MERGE [{schema}].[{tableName}] AS t USING {{0}} AS s ON (t.{idColumn} = s.{idColumn}) WHEN MATCHED AND t.{modifiedColumn} < s.{modifiedColumn} THEN UPDATE SET {updateColumns} WHEN NOT MATCHED BY TARGET THEN INSERT ({insertColumns}) VALUES ({insertValues});";
    }

    public async Task<SyncResult> SyncAsync()
    {
        using var sourceContext = await _sourceContextFactory.CreateDbContextAsync().ConfigureAwait(false);
        var sourceConnection = sourceContext.Database.GetDbConnection();
        // Both connections stay open for the whole pass because the # temp tables live only as
        // long as their session.
        await sourceConnection.OpenAsync().ConfigureAwait(false);
        using var targetContext = await _targetContextFactory.CreateDbContextAsync().ConfigureAwait(false);
        var targetConnection = targetContext.Database.GetDbConnection();
        await targetConnection.OpenAsync().ConfigureAwait(false);

        var acquireSourceChangesTask = _source.AcquireChangesAsync();
        var acquireTargetChangesTask = _target.AcquireChangesAsync();
        await Task.WhenAll([acquireSourceChangesTask, acquireTargetChangesTask]).ConfigureAwait(false);
        // Each side's acquired changes are evaluated by the opposite snapshot; the resulting id
        // arrays drive the copies below.
        var sourceChanges = _target.EvaluateChanges(acquireSourceChangesTask.Result);
        var targetChanges = _source.EvaluateChanges(acquireTargetChangesTask.Result);

        // Each direction runs only when it has changes and its flag is set; the directions run
        // one after the other because both use the same two connections.
        var sourceTargetTask = (sourceChanges.Length > 0 && _direction.HasFlag(SyncDirection.SourceTarget)) ? ApplyChangesAsync(sourceChanges, sourceConnection, targetConnection) : Task.FromResult(Enumerable.Empty<TEntity>());
        await sourceTargetTask.ConfigureAwait(false);
        var targetSourceTask = (targetChanges.Length > 0 && _direction.HasFlag(SyncDirection.TargetSource)) ? ApplyChangesAsync(targetChanges, targetConnection, sourceConnection) : Task.FromResult(Enumerable.Empty<TEntity>());

        // sourceTargetTask has already completed, so this effectively waits on the reverse
        // direction only.
        await Task.WhenAll([sourceTargetTask, targetSourceTask]).ConfigureAwait(false);
        await sourceConnection.CloseAsync().ConfigureAwait(false);
        await targetConnection.CloseAsync().ConfigureAwait(false);
        // The ids are returned even when a direction flag kept them from being applied.
        return new SyncResult(sourceChanges, targetChanges, _sourceContextFactory, _targetContextFactory, typeof(TEntity));
    }

    private async Task ApplyChangesAsync(Guid[] changedRows, DbConnection source, DbConnection target)
    {
        // The value from the target connection fills the {collation} placeholder of the select
        // that runs on the source.
        string collation = DbCollation.Get(target);
        var readDataTask = GetReaderAsync(changedRows, source, collation);
        // Reading and creating the temp table can run together because they use different
        // connections.
        var createTemporaryTableTask = CreateTemporaryTableAsync(target);
        await Task.WhenAll([readDataTask, createTemporaryTableTask]).ConfigureAwait(false);
        var reader = readDataTask.Result;
        string tableName = createTemporaryTableTask.Result;
        string mergeQuery = string.Format(_mergeSql, tableName);
        // The temp table must be filled before the MERGE reads it; BulkCopy also closes the
        // reader.
        BulkCopy(reader, tableName, target);
        await target.ExecuteAsync(mergeQuery, commandTimeout: 600, commandType: CommandType.Text).ConfigureAwait(false);
    }

    private async Task<IDataReader> GetReaderAsync(Guid[] ids, DbConnection connection, string collation)
    {
        // Up to 1000 ids go as one parameter, for example three ids joined as "a;b;c" and split by
        // STRING_SPLIT; 1001 or more take the key table path.
        if (ids.Length <= 1000)
        {
            string sql = _selectSql1.Replace("{collation}", collation);
            return await connection.ExecuteReaderAsync(sql, new { Ids = string.Join(';', ids) }).ConfigureAwait(false);
        }
        else
        {
            // The key table is made on the source connection because the select runs there and a #
            // table is visible only to its own session.
            string temporaryKeyTable = await CreateTemporaryKeyTableAsync(connection).ConfigureAwait(false);
            // FastMember exposes the anonymous objects' Id as a reader column for SqlBulkCopy.
            BulkCopy(ObjectReader.Create(ids.Select(c => new { Id = c })), temporaryKeyTable, connection);
            string sql = _selectSql2.Replace("{collation}", collation).Replace("{tableName}", temporaryKeyTable);
            return await connection.ExecuteReaderAsync(sql).ConfigureAwait(false);
        }
    }

    private static void BulkCopy(IDataReader reader, string destinationTableName, DbConnection destinationConnection)
    {
        // The cast requires a SqlConnection; any other connection type throws
        // InvalidCastException.
        using var sqlBulkCopy = new SqlBulkCopy((SqlConnection)destinationConnection);
        sqlBulkCopy.DestinationTableName = destinationTableName;
        sqlBulkCopy.BulkCopyTimeout = 600; // 600s == 10min.
        sqlBulkCopy.BatchSize = 1000;
        try
        {
            sqlBulkCopy.WriteToServer(reader);
        }
        finally
        {
            // The reader is closed even when WriteToServer throws, so it never outlives the copy.
            reader.Close();
        }
    }

    /// <summary>
    /// Returns the bracketed column name; a COLLATE clause is added only when a collation is given
    /// and the store type starts with any CollationTypes prefix.
    /// </summary>
    private string ColumnName(IProperty property, string collation = null)
    {
        string collateClause = null;
        if (!string.IsNullOrEmpty(collation))
        {
            string type = _typeMapping.FindMapping(property).StoreType;
            var collationTypes = CollationTypes;
            if (collationTypes.Any(c => type.StartsWith(c, StringComparison.OrdinalIgnoreCase)))
            {
                collateClause = " COLLATE " + collation;
            }
        }
        return $"[{property.GetColumnName()}]{collateClause}";
    }

    /// <summary>
    /// Builds one temp table column, e.g. "[Id] uniqueidentifier NOT NULL"; text types get COLLATE
    /// DATABASE_DEFAULT so the temp column uses the current database's collation rather than
    /// tempdb's.
    /// </summary>
    private string ColumnDefinition(IProperty property)
    {
        string type = _typeMapping.FindMapping(property).StoreType;
        string columnName = property.GetColumnName();
        string nullable = property.IsNullable ? "NULL" : "NOT NULL";
        string collation = "";
        var collationTypes = CollationTypes;
        if (collationTypes.Any(c => type.StartsWith(c, StringComparison.OrdinalIgnoreCase)))
        {
            collation = "COLLATE DATABASE_DEFAULT ";
        }
        return $"[{columnName}] {type} {collation}{nullable}";
    }

    private async Task<string> CreateTemporaryTableAsync(DbConnection connection)
    {
        string name = GenerateTableName("#");
        string collation = DbCollation.Get(connection);
        string sql = string.Format(_createTemporaryTableSql, name, collation);
        await connection.ExecuteAsync(sql).ConfigureAwait(false);
        return name;
    }

    private async Task<string> CreateTemporaryKeyTableAsync(IDbConnection connection)
    {
        string name = GenerateTableName("#");
        string sql = string.Format(_createTemporaryKeyTableSql, name);
        await connection.ExecuteAsync(sql).ConfigureAwait(false);
        return name;
    }

    /// <summary>
    /// Uses all 32 hex characters of a version 7 GUID, so names made close together still differ. The leading
    /// "#" makes it a session-local temp table.
    /// </summary>
    private static string GenerateTableName(string prefix) => prefix + "Tbl" + Guid.CreateVersion7().ToString("N");

    /// <summary>
    /// Only the snapshots are owned here; contexts and connections are released inside SyncAsync.
    /// </summary>
    public void Dispose()
    {
        _source.Dispose();
        _target.Dispose();
    }
}
/// <summary>
/// Holds one pass's changed ids for each side together with the factories and entity type that
/// produced them.
/// </summary>
public class SyncResult
{
    public IEnumerable<Guid> SourceChanges { get; }
    public IEnumerable<Guid> TargetChanges { get; }
    public IDbContextFactory SourceContextFactory { get; }
    public IDbContextFactory TargetContextFactory { get; }
    public Type EntityType { get; }
    public SyncResult(IEnumerable<Guid> sourceChanges, IEnumerable<Guid> targetChanges, IDbContextFactory sourceContextFactory, IDbContextFactory targetContextFactory, Type entityType)
    {
        SourceChanges = sourceChanges;
        TargetChanges = targetChanges;
        SourceContextFactory = sourceContextFactory;
        TargetContextFactory = targetContextFactory;
        EntityType = entityType;
    }
}
