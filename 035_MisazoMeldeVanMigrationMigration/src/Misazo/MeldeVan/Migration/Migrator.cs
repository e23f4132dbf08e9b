/*
 * Brings a SQL Server database up to the newest schema built into this assembly with
 * FluentMigrator, and returns the outcome as a OneOf of success, a message error or a caught
 * exception. Migrate runs a fixed chain of probes, and each helper opens and disposes its own
 * connection. The chain checks the name, existence, emptiness, the presence of a Budget table,
 * version bounds, pending migrations, permissions and compatibility level, then takes a
 * distributed lock before MigrateUp. A missing or empty database instead goes down a short path
 * that may create it and applies one migration, with no lock taken.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Dapper;
using FluentMigrator.Runner;
using FluentMigrator.Runner.Initialization;
using FluentMigrator.Runner.Processors;
using Medallion.Threading.SqlServer;
using Microsoft.Data.SqlClient;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using OneOf;
using OneOf.Types;
using Misazo.MeldeVan.Database.Extensions;
using Misazo.MeldeVan.Migration.Migrations;

namespace Misazo.MeldeVan.Migration;

public class Migrator : IMigrator
{
    /// <summary>
    /// Minimum compatibility level. A lower level is first raised to this value if the login is
    /// allowed to do so.
    /// </summary>
    public const int MinCompatibilityLevel = 130;
    /// <summary>
    /// Highest VersionInfo version this build accepts. A database whose MAX(Version) is larger is
    /// refused instead of migrated.
    /// </summary>
    public const long MaxVersion = 20251025194039;

    private readonly DbProviderFactory dbProviderFactory;
    private readonly ILoggerProvider loggerProvider;
    /// <summary>
    /// Applied only when this code creates the database. Existing databases keep their own
    /// collation.
    /// </summary>
    private const string Collation = "Latin1_General_CI_AI";

    public Migrator(DbProviderFactory dbProviderFactory, ILoggerProvider loggerProvider)
    {
        this.dbProviderFactory = dbProviderFactory;
        this.loggerProvider = loggerProvider;
    }

    /// <summary>
    /// Runs the blocking Migrate on a dedicated long-running thread so it does not hold a
    /// thread-pool thread. It cannot be cancelled.
    /// </summary>
    public async Task<OneOf<Success, Error<string>, Error<Exception>>> MigrateAsync(string connectionString)
    {
        return await Task.Factory.StartNew(() => Migrate(connectionString), CancellationToken.None,
            TaskCreationOptions.LongRunning, TaskScheduler.Default);
    }

    public OneOf<Success, Error<string>, Error<Exception>> Migrate(string connectionString)
    {
        // A null string throws, unlike later failures, which are returned as values from inside
        // the try.
        ArgumentNullException.ThrowIfNull(connectionString);
        try
        {
            var databaseName = GetDatabaseName(connectionString);
            if (string.IsNullOrWhiteSpace(databaseName))
            {
                return MissingDatabaseNameErrorMessage();
            }

            // Builds a new service provider for each call. The scope is disposed when the method
            // returns.
            using var serviceScope = GetServiceScope(connectionString);
            var runner = serviceScope.ServiceProvider.GetRequiredService<IMigrationRunner>();
            var dbExists = DatabaseExists(connectionString);
            // Short-circuiting means HasTables runs only when the database exists. HasTables also
            // drops an empty VersionInfo table as a side effect.
            if (!dbExists || !HasTables(connectionString))
            {
                if (!dbExists)
                {
                    if (IsDbCreator(connectionString))
                    {
                        CreateDatabase(connectionString, Collation);
                    }
                    else
                    {
                        return MissingDbCreatorRoleErrorMessage();
                    }
                }
                else if (!HasMinimalPermissions(connectionString))
                {
                    return MinimalPermissionsErrorMessage(databaseName);
                }

                ((MigrationRunner)runner).VersionLoader.LoadVersionInfo();
                // Fresh-install path: applies only migration M00000000000001, with no version,
                // compatibility or lock checks.
                runner.Up(new M00000000000001());
                return new Success();
            }

            // A non-empty database is accepted only if it contains a table named Budget. Otherwise
            // it is left unchanged.
            if (!IsMeldeVanDatabase(connectionString))
            {
                return NotMeldeVanDatabaseErrorMessage(databaseName);
            }

            // Returns -1 when VersionInfo is missing or holds no rows, because MAX over no rows
            // yields NULL.
            var version = GetDbVersion(connectionString);
            if (version > MaxVersion)
            {
                return VersionIsTooHighErrorMessage(MaxVersion);
            }

            // This check can follow the MaxVersion test because -1 is never above the maximum.
            if (version == -1)
            {
                return CouldNotDetectVersionInfoErrorMessage(databaseName);
            }

            // Returns before the permission, compatibility and lock steps, so a login with
            // read-only rights still gets Success on an up-to-date database.
            if (!runner.HasMigrationsToApplyUp())
            {
                return new Success();
            }

            if (!HasMinimalPermissions(connectionString))
            {
                return MinimalPermissionsErrorMessage(databaseName);
            }

            // Fails only if the level is still below 130 after the attempt to raise it.
            if (!EnsureCompatibilityLevel(connectionString, MinCompatibilityLevel, out var level))
            {
                return CompatibilityLevelErrorMessage(level, databaseName);
            }

            // TryAcquire does not wait. A second migrator on the same database gets null, and
            // therefore the locked error, at once. The five-minute keepalive keeps the lock's
            // connection active during long migrations. The lock is released when the try block
            // ends.
            using var lockHandle = new SqlDistributedLock("DbMigration", connectionString,
                builder => builder.KeepaliveCadence(TimeSpan.FromMinutes(5))).TryAcquire();
            if (null == lockHandle)
            {
                return DatabaseIsLockedErrorMessage(databaseName);
            }

            runner.MigrateUp();
            // Its result is ignored, so failing to enable snapshot isolation does not turn a
            // completed migration into an error.
            TrySetReadCommittedSnapshotOn(connectionString);
        }
        catch (Exception ex)
        {
            // Any exception from the probes, the lock or the migrations comes back as
            // Error<Exception>.
            return new Error<Exception>(ex);
        }

        return new Success();
    }

    /// <summary>
    /// Migrations are found by scanning the executing assembly. The 6000-second timeout is 100
    /// minutes per command.
    /// </summary>
    private IServiceScope GetServiceScope(String? connectionString)
    {
        var an = Assembly.GetExecutingAssembly();
        var serviceProvider = new ServiceCollection()
            .AddFluentMigratorCore()
            .AddSingleton<IAssemblySourceItem>(new AssemblySourceItem([an]))
            .ConfigureRunner(p => p.AddSqlServer2008()
                .WithGlobalConnectionString(connectionString)
                .ConfigureGlobalProcessorOptions(o =>
                {
                    o.PreviewOnly = false;
                    o.Timeout = TimeSpan.FromSeconds(6000);
                }))
            .AddLogging(lb => lb.AddProvider(loggerProvider))
            .BuildServiceProvider(false);

        var scope = serviceProvider.CreateScope();

        return scope;
    }

    private IDbConnection CreateConnection(string connectionString)
    {
        return dbProviderFactory.CreateConnection(connectionString);
    }

    /// <summary>
    /// Same server and credentials with the catalog switched to master. AttachDBFilename is removed
    /// so opening the connection does not attach a file. This lets the code check for, and create,
    /// a database that may not exist yet.
    /// </summary>
    private IDbConnection CreateMasterConnection(string connectionString)
    {
        var csb = new SqlConnectionStringBuilder(connectionString)
        {
            InitialCatalog = "master"
        };
        csb.Remove("AttachDBFilename");
        return CreateConnection(csb.ToString());
    }

    private static string GetDatabaseName(string connectionString)
    {
        return new SqlConnectionStringBuilder(connectionString).InitialCatalog;
    }

    /// <summary>
    /// Counts user tables, leaving out shipped objects, VersionInfo and tables tagged with the
    /// microsoft_database_tools_support extended property. A database holding only those counts as
    /// empty.
    /// </summary>
    private bool HasTables(string connectionString)
    {
        // Because an empty VersionInfo is dropped first, a database where tracking was created but
        // nothing was recorded takes the fresh-install path.
        DropVersionInfoIfEmpty(connectionString);
        using var conn = CreateConnection(connectionString);
        return conn.ExecuteScalar<int>(@"IF EXISTS
    (SELECT *
     FROM [sys].[objects] o
     WHERE [o].[type] = 'U'
     AND [o].[is_ms_shipped] = 0
     AND o.[Name] != 'VersionInfo'
     AND NOT EXISTS (SELECT *
         FROM [sys].[extended_properties] AS [ep]
         WHERE [ep].[major_id] = [o].[object_id]
             AND [ep].[minor_id] = 0
             AND [ep].[class] = 1
             AND [ep].[name] = N'microsoft_database_tools_support'
    )
)
SELECT 1 ELSE SELECT 0") == 1;
    }

    private void DropVersionInfoIfEmpty(string connectionString)
    {
        using var conn = CreateConnection(connectionString);
        conn.Execute(@"IF OBJECT_ID('VersionInfo', 'U') IS NOT NULL
BEGIN
    IF NOT EXISTS (SELECT 1 FROM VersionInfo)
    BEGIN
        DROP TABLE VersionInfo;
    END
END");
    }

    /// <summary>
    /// An empty or whitespace name returns false without querying. Otherwise it looks the name up
    /// in sys.sysdatabases through master.
    /// </summary>
    private bool DatabaseExists(string connectionString)
    {
        var databaseName = GetDatabaseName(connectionString);
        if (string.IsNullOrWhiteSpace(databaseName))
        {
            return false;
        }

        using var conn = CreateMasterConnection(connectionString);
        return conn.QuerySingleOrDefault<int?>("SELECT 1 FROM SYS.SYSDATABASES WHERE [Name] = @Database",
            new { Database = databaseName }) == 1;
    }
    
    private void CreateDatabase(string connectionString, string? collation = null)
    {
        // Doubling closing brackets escapes the name inside the brackets: a name such as my]db
        // becomes [my]]db].
        var databaseName = GetDatabaseName(connectionString).Replace("]", "]]");
        var sb = new StringBuilder($"CREATE DATABASE [{databaseName}]");
        if (!string.IsNullOrEmpty(collation))
        {
            sb.Append($" COLLATE {collation}");
        }

        // In the same batch, enables read-committed snapshot except when EngineEdition is 5.
        sb.AppendLine()
            .AppendLine("IF SERVERPROPERTY('EngineEdition') <> 5")  // 5 - Azure SQL Database
            .AppendLine("BEGIN")
            .AppendLine($"  ALTER DATABASE [{databaseName}] SET READ_COMMITTED_SNAPSHOT ON")
            .AppendLine("END;");

        using var conn = CreateMasterConnection(connectionString);
        conn.Execute(sb.ToString());
    }

    /// <summary>
    /// If the ALTER fails, the exception is discarded and level keeps the value read. For example,
    /// 120 then returns false with level 120 for the error message.
    /// </summary>
    private bool EnsureCompatibilityLevel(string connectionString, int requiredLevel, out int level)
    {
        using var conn = CreateConnection(connectionString);
        level = conn.ExecuteScalar<int>(
            "SELECT [compatibility_level] FROM sys.databases WHERE database_id = DB_ID()");
        if (level < requiredLevel)
        {
            try
            {
                conn.Execute($"ALTER DATABASE CURRENT SET COMPATIBILITY_LEVEL = {requiredLevel}");
                level = requiredLevel;
            }
            catch
            {
            }
        }

        return requiredLevel <= level;
    }

    /// <summary>
    /// Reads the current login's effective permissions on this database. Each of the six listed
    /// names must appear.
    /// </summary>
    private bool HasMinimalPermissions(string connectionString)
    {
        using var conn = CreateConnection(connectionString);
        var permissions = conn.Query<string>(
                "SELECT [permission_name] FROM fn_my_permissions(NULL, 'DATABASE')")
            .ToList();
        // List.Contains uses an ordinal, case-sensitive comparison of each permission name.
        return MinimalPermissions.All(c => permissions.Contains(c));
    }

    public bool IsMeldeVanDatabase(string connectionString)
    {
        using var conn = CreateConnection(connectionString);
        return conn.Query<int>("select 1 from sys.tables where [name] = 'Budget'").Any();
    }

    private long GetDbVersion(string connectionString)
    {
        using var conn = CreateConnection(connectionString);
        return conn.QuerySingleOrDefault<long?>(
                "IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'VersionInfo') SELECT MAX([Version]) FROM [VersionInfo]")
            ?? -1;
    }

    /// <summary>
    /// A result of 1 means the login is a member. A result of 0 or NULL gives false.
    /// </summary>
    private bool IsDbCreator(string connectionString)
    {
        using var conn = CreateMasterConnection(connectionString);
        return conn.ExecuteScalar<int?>("SELECT IS_SRVROLEMEMBER('dbcreator')") == 1;
    }

    /// <summary>
    /// Returns true if the option was already on or was enabled here. Returns false for edition 5
    /// or when either ALTER throws. ALLOW_SNAPSHOT_ISOLATION is turned on first only when its state
    /// reads OFF.
    /// </summary>
    private bool TrySetReadCommittedSnapshotOn(string connectionString)
    {
        using var conn = CreateConnection(connectionString);
        var databaseProperties = conn.QuerySingle<DatabaseProperties>(
            @"SELECT
                SERVERPROPERTY('EngineEdition') AS EngineEdition,
                is_read_committed_snapshot_on AS IsReadCommittedSnapshotOn,
                snapshot_isolation_state_desc AS SnapshotIsolationStateDesc
            FROM sys.databases
            WHERE database_id = DB_ID()");
        if (databaseProperties.IsReadCommittedSnapshotOn == 1)
        {
            return true;
        }

        if (databaseProperties.EngineEdition == 5) // Azure SQL Database
        {
            return false;
        }

        try
        {
            if (databaseProperties.SnapshotIsolationStateDesc == "OFF")
            {
                conn.Execute("ALTER DATABASE CURRENT SET ALLOW_SNAPSHOT_ISOLATION ON");
            }

            conn.Execute("ALTER DATABASE CURRENT SET READ_COMMITTED_SNAPSHOT ON");
        }
        catch
        {
            return false;
        }

        return true;
    }

    private static Error<string> CompatibilityLevelErrorMessage(int level, string databaseName)
    {
        return new Error<string>($"Compatibility level {level} for '{databaseName}' database is lower than the minimum supported version {MinCompatibilityLevel}.");
    }

    /// <summary>
    /// Permission names that HasMinimalPermissions requires. Each must appear in fn_my_permissions.
    /// </summary>
    private static readonly string[] MinimalPermissions = ["SELECT", "INSERT", "UPDATE", "DELETE", "EXECUTE", "ALTER"];
    private static Error<string> MinimalPermissionsErrorMessage(string databaseName)
    {
        return new Error<string>($"Missing minimal '{databaseName}' permissions. Grant fixed-database roles: db_datareader, db_datawriter, db_ddladmin.");
    }

    private static Error<string> NotMeldeVanDatabaseErrorMessage(string databaseName)
    {
        return new Error<string>($"{databaseName} is not MeldeVan database.");
    }

    private static Error<string> CouldNotDetectVersionInfoErrorMessage(string databaseName)
    {
        return new Error<string>($"Could not detect VersionInfo for {databaseName} database.");
    }

    private static Error<string> VersionIsTooHighErrorMessage(long maxVersion)
    {
        return new Error<string>($"The migration version is too high. The highest supported migration version is {maxVersion}.");
    }

    private static Error<string> DatabaseIsLockedErrorMessage(string databaseName)
    {
        return new Error<string>($"The '{databaseName}' database is locked for migration.");
    }

    private static Error<string> MissingDatabaseNameErrorMessage()
    {
        return new Error<string>("Database name can't be parsed from connection string.");
    }

    private static Error<string> MissingDbCreatorRoleErrorMessage()
    {
        return new Error<string>("Missing db_creator role.");
    }

    /// <summary>
    /// Dapper fills these properties by matching the column aliases in
    /// TrySetReadCommittedSnapshotOn's query.
    /// </summary>
    private class DatabaseProperties
    {
        public int EngineEdition { get; init; }
        public int IsReadCommittedSnapshotOn { get; init; }
        public string? SnapshotIsolationStateDesc { get; init; }
    }
}
