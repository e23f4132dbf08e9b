/*
 * Answers setup and health questions about SQL Server databases through Dapper queries. Each
 * public check opens its own short-lived connection from the injected provider factory, either to
 * the database named in the connection string or to master on the same server. Server-wide
 * questions are sent to master: listing databases, reading the engine edition or version, and
 * diagnosing why a database cannot be opened. Several checks build on one another, such as the
 * permission checks on the permission list and the version check on the stored schema version.
 * Failures are reported as an error value, a sentinel or false rather than thrown.
 */
using Dapper;
using Microsoft.Data.SqlClient;
using OneOf;
using OneOf.Types;
using System.Data.Common;
using System.Diagnostics;
using System.Linq.Expressions;
using Misazo.MeldeVan.Database.Extensions;
using Misazo.MeldeVan.Database.Interfaces;

namespace Misazo.MeldeVan.Database;

/// <inheritdoc cref="IDatabaseFacade"/>
public class DatabaseFacade : IDatabaseFacade
{
    /// <summary>
    /// Gets the maximum database version supported by the current application.
    /// </summary>
    public const long MaxVersion = 20251025194039L;

    /// <summary>
    /// Gets the minimum required SQL Server product version for compatibility.
    /// </summary>
    public const int MinProductVersion = 13;

    /// <summary>
    /// Both carriage return and line feed are separators, so CRLF output splits cleanly once empty
    /// entries between them are removed.
    /// </summary>
    private static readonly char[] Separator = new[] { '\r', '\n' };

    /// <summary>
    /// Permission names that must all be granted for the minimal check; they are matched
    /// case-insensitively against the server's list.
    /// </summary>
    private static readonly string[] MinimalPermissions = { "SELECT", "INSERT", "UPDATE", "DELETE" };

    /// <summary>
    /// Matched against the catalog name with the array's default case-sensitive comparison, so only
    /// these exact spellings count as system databases.
    /// </summary>
    private static readonly string[] SystemDatabases = { "master", "msdb", "model", "tempdb" };

    private DbProviderFactory _dbProvider;

    /// <summary>
    /// Initializes a new instance of the <see cref="DatabaseFacade"/> class.
    /// </summary>
    /// <param name="dbProviderFactory">The database provider factory to use for connections.</param>
    public DatabaseFacade(DbProviderFactory dbProviderFactory)
    {
        // Every connection in this class comes from this factory, via the two Create helpers at
        // the end.
        _dbProvider = dbProviderFactory;
    }

    /// <inheritdoc cref="IDatabaseFacade.GetPermissionsAsync"/>
    public async Task<IList<string>> GetPermissionsAsync(string connectionString)
    {
        var connection = CreateConnection(connectionString);
        // Disposes the connection asynchronously when the method exits; Dapper opens the closed
        // connection for the query and closes it again.
        await using var _ = connection.ConfigureAwait(false);
        // fn_my_permissions with a NULL securable and the DATABASE class returns the effective
        // permissions of the connected login in the catalog of the connection string.
        var result = await connection.QueryAsync<string>("SELECT [permission_name] FROM fn_my_permissions(NULL, 'DATABASE')").ConfigureAwait(false);
        return result.ToList();
    }

    private IList<string> GetPermissions(string connectionString)
    {
        using var connection = CreateConnection(connectionString);
        // The rows are buffered and copied into a list before the using scope disposes the
        // connection.
        return connection.Query<string>("SELECT [permission_name] FROM fn_my_permissions(NULL, 'DATABASE')", buffered: true).ToList();
    }

    /// <inheritdoc cref="IDatabaseFacade.HasMinimalDatabasePermissionsAsync" />
    public async Task<bool> HasMinimalDatabasePermissionsAsync(string connectionString)
    {
        // Putting the names in a case-insensitive set makes each lookup below ignore casing, so
        // 'select' would satisfy 'SELECT'.
        var permissions = new HashSet<string>(await GetPermissionsAsync(connectionString).ConfigureAwait(false), StringComparer.OrdinalIgnoreCase);
        // True only when all four of SELECT, INSERT, UPDATE and DELETE are present; any extra
        // permissions do not matter.
        return MinimalPermissions.All(permissions.Contains);
    }

    /// <inheritdoc cref="IDatabaseFacade.HasMinimalDatabasePermissions" />
    public bool HasMinimalDatabasePermissions(string connectionString)
    {
        var permissions = new HashSet<string>(GetPermissions(connectionString), StringComparer.OrdinalIgnoreCase);
        return MinimalPermissions.All(permissions.Contains);
    }

    /// <inheritdoc cref="IDatabaseFacade.HasDatabasePermissionsAsync" />
    public async Task<bool> HasDatabasePermissionsAsync(string connectionString, string[] customPermissions)
    {
        // An empty request is satisfied without connecting to the server at all.
        if (customPermissions.Length == 0)
        {
            return true;
        }

        var permissions = await GetPermissionsAsync(connectionString).ConfigureAwait(false);
        // Unlike the minimal check, this uses List.Contains, so each requested name must match a
        // returned name exactly, including casing.
        return customPermissions.All(permissions.Contains);
    }

    /// <inheritdoc cref="IDatabaseFacade.CheckDatabaseAccessibilityAsync" />
    public async Task<DbAccessResult> CheckDatabaseAccessibilityAsync(string connectionString)
    {
        // Extract database name
        var catalog = new SqlConnectionStringBuilder(connectionString).InitialCatalog;

        // A missing or blank catalog is reported as an error before any connection is attempted.
        if (string.IsNullOrWhiteSpace(catalog))
        {
            return new Error<string>("The database name is required.");
        }

        // Try connect to the database
        try
        {
            // A 5-second connect timeout keeps an unreachable server from stalling the check.
            await using (var connection = CreateConnection(connectionString, 5))
            {
                // A trivial statement proves that the connection opens and that the login may run
                // queries in the database.
                await connection.ExecuteAsync("SELECT 1").ConfigureAwait(false);
                return DbAccessStatus.Accessible;
            }
        }

        // Exception may occur when database is offline or user has no access
        catch (Exception dbException)
        {
            try
            {
                // When the database itself cannot be opened, master on the same server is asked
                // why.
                await using (var connection = CreateMasterConnection(connectionString, 5))
                {
                    // Check whether the database exist
                    var dynamicResult = await connection.QuerySingleOrDefaultAsync("SELECT state_desc, has_dbaccess([name]) AS has_access FROM sys.databases WHERE [name]=@DbName", new { DbName = catalog })
                        .ConfigureAwait(false);

                    // A null row means sys.databases shows no database with that name to this
                    // login.
                    if (dynamicResult is not null)
                    {
                        // Deduce database status from provided metadata
                        return dynamicResult.state_desc == "OFFLINE"
                            ? DbAccessStatus.Offline
                            : dynamicResult.has_access == 0
                            ? DbAccessStatus.NoAccess
                            : DbAccessStatus.NotFound; // NOTE: access could fail under different circumstances, this is a catch all for unavailable options.
                    }

                    // If we cannot access metadata just return generic not found result
                    return DbAccessStatus.NotFound;
                }
            }
            catch
            {
                // Any exception, like access to server master metadata is denied, result is a raw database exception.
                return new Error<string>(dbException.Message);
            }
        }
    }

    /// <inheritdoc cref="IDatabaseFacade.HasTablesAsync"/>
    public async Task<bool> HasTablesAsync(string connectionString)
    {
        // Opens the target database, because sys.objects only describes the current database.
        var connection = CreateConnection(connectionString);
        await using var _ = connection.ConfigureAwait(false);
        // The batch always yields a single 0 or 1, so the count is never above one.
        var tablesCount = await connection.ExecuteScalarAsync<int>(CreateHasTablesCommand()).ConfigureAwait(false);
        return tablesCount > 0;
    }

    /// <summary>
    /// User tables count only when they are not shipped by SQL Server, not named VersionInfo and
    /// not tagged with the microsoft_database_tools_support extended property. A database holding
    /// only VersionInfo therefore reports no tables.
    /// </summary>
    private static string CreateHasTablesCommand()
    {
        // Ignore all database tables which are created by Microsoft SQL, e.g. tables at SSIS catalog
        return
            """
            IF EXISTS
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
            SELECT 1 ELSE SELECT 0
            """;
    }

    /// <inheritdoc cref="IDatabaseFacade.GetMeldeVanDatabasesAsync"/>
    public async Task<string[]> GetMeldeVanDatabasesAsync(string connectionString)
    {
        // Runs against master, because sys.databases lists every database on the server.
        var connection = CreateMasterConnection(connectionString);
        await using var _ = connection.ConfigureAwait(false);
        var result = await connection.QueryAsync<string>(GetMeldeVanDatabasesCommand()).ConfigureAwait(false);
        return result.ToArray();
    }

    private static string GetMeldeVanDatabasesCommand()
    {
        // The CASE returns NULL for databases that are not ONLINE or not accessible, so object_id
        // is only evaluated for databases it can actually look into. A database matches when it
        // has a user table dbo.Budget.
        return
            """
            SELECT [name] FROM sys.databases
            WHERE
                CASE WHEN state_desc = 'ONLINE' AND has_dbaccess([name]) = 1
                THEN object_id(quotename([name]) + '.[dbo].[Budget]', 'U')
                END IS NOT NULL
            """;
    }

    /// <inheritdoc cref="IDatabaseFacade.GetVismaDatabasesAsync"/>
    public async Task<string[]> GetVismaDatabasesAsync(string connectionString)
    {
        var connection = CreateMasterConnection(connectionString);
        await using var _ = connection.ConfigureAwait(false);
        var result = await connection.QueryAsync<string>(GetVismaDatabasesCommand()).ConfigureAwait(false);
        return result.ToArray();
    }

    private static string GetVismaDatabasesCommand()
    {
        // Same filter as the Budget listing, but it matches databases that contain a user table
        // dbo.MeldeVanInvoice.
        return
            """
            SELECT [name] FROM sys.databases
            WHERE
                CASE WHEN state_desc = 'ONLINE' AND has_dbaccess([name]) = 1
                THEN object_id(quotename([name]) + '.[dbo].[MeldeVanInvoice]', 'U')
                END IS NOT NULL
            """;
    }

    /// <inheritdoc cref="IDatabaseFacade.IsMeldeVanDatabaseAsync"/>
    public async Task<bool> IsMeldeVanDatabaseAsync(string connectionString)
    {
        var connection = CreateConnection(connectionString);
        await using var _ = connection.ConfigureAwait(false);
        // Searches sys.tables of the connected database for a table named Budget in any schema,
        // unlike the list query, which checks dbo only.
        var result = await connection.QueryAsync<int>("select 1 from sys.tables where [name] = 'Budget'").ConfigureAwait(false);
        return result.Any();
    }

    /// <inheritdoc cref="IDatabaseFacade.IsMeldeVanDatabase"/>
    public bool IsMeldeVanDatabase(string connectionString)
    {
        using var connection = CreateConnection(connectionString);
        // NOTE: Forced evaluation due to disposable scope
        var result = connection.Query<int>("select 1 from sys.tables where [name] = 'Budget'", buffered: true).ToList();
        // True if at least one row came back.
        return result.Any();
    }

    /// <inheritdoc cref="IDatabaseFacade.GetDbVersionAsync"/>
    public async Task<long> GetDbVersionAsync(string connectionString)
    {
        var connection = CreateConnection(connectionString);
        await using var _ = connection.ConfigureAwait(false);
        // When VersionInfo is missing, the IF produces no result set and Dapper yields null; an
        // empty VersionInfo makes MAX return NULL as well.
        var result = await connection.QueryFirstOrDefaultAsync<long?>(GetDbVersionCommand()).ConfigureAwait(false);
        // Both null cases become -1, a value no stored version takes.
        return result ?? -1;
    }

    /// <inheritdoc cref="IDatabaseFacade.GetDbVersion"/>
    public long GetDbVersion(string connectionString)
    {
        using var connection = CreateConnection(connectionString);
        var result = connection.QueryFirstOrDefault<long?>(GetDbVersionCommand());
        return result ?? -1;
    }

    private static string GetDbVersionCommand()
    {
        // VersionInfo is located by table name alone, in any schema, and the highest stored
        // Version is the current one.
        return "IF EXISTS(SELECT 1 FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME = 'VersionInfo') SELECT MAX([Version]) FROM [VersionInfo]";
    }

    /// <inheritdoc cref="IDatabaseFacade.HasValidDbVersionAsync"/>
    public async Task<bool> HasValidDbVersionAsync(string connectionString)
    {
        var currentDbVersion = await GetDbVersionAsync(connectionString).ConfigureAwait(false);
        // Requires exact equality, so a database on a newer version than MaxVersion is also
        // reported as invalid.
        return currentDbVersion == MaxVersion;
    }

    /// <inheritdoc cref="IDatabaseFacade.HasMinimalProductVersionAsync"/>
    public async Task<bool> HasMinimalProductVersionAsync(string connectionString)
    {
        // NOTE: Azure SQL server is not supported for older versions.
        var connection = CreateMasterConnection(connectionString);
        try
        {
            // EngineEdition 5 is accepted at once, without reading the product version.
            if (await connection.ExecuteScalarAsync<int>("SELECT SERVERPROPERTY('EngineEdition')").ConfigureAwait(false) == 5)
            {
                return true;
            }

            // Try get major version number
            var productVersion = await connection.ExecuteScalarAsync<string>("SELECT CONVERT(NVARCHAR, SERVERPROPERTY('productversion'))").ConfigureAwait(false);
            // Only the major part is compared; for example '16.0.1000.6' gives 16, which meets the
            // minimum of 13, while '12.0.6024.0' gives 12 and fails.
            if (productVersion != null && int.TryParse(productVersion.Split('.').FirstOrDefault(), out var result))
            {
                return result >= MinProductVersion;
            }
        }
        catch
        { }

        // Reached on any exception or on a version string whose first part is not a number.
        return false;
    }

    /// <inheritdoc cref="IDatabaseFacade.GetLocalSqlServerInstances"/>
    public string[] GetLocalSqlServerInstances()
    {
        // The default instance MSSQLSERVER, or an empty name, becomes the bare machine name; other
        // names are appended, e.g. instance SQLEXPRESS on HOST gives 'HOST\SQLEXPRESS'.
        var result = GetInstalledSqlServerNames().Select(name => Environment.MachineName + (!string.IsNullOrEmpty(name) && name != "MSSQLSERVER" ? @"\" + name : string.Empty)).ToList();
        result.AddRange(GetLocalDbInstanceNames());

        return result.ToArray();
    }

    private static IEnumerable<string> GetInstalledSqlServerNames()
    {
        // Both the native and the Wow6432Node locations are read, so instances registered under
        // either view are found; a name present in both is returned twice.
        string[] queryPaths =
        {
            @"SOFTWARE\Microsoft\Microsoft SQL Server\Instance Names\SQL",
            @"SOFTWARE\Wow6432Node\Microsoft\Microsoft SQL Server\Instance Names\SQL"
        };

        // Opens the registry view that matches the operating system's bitness, whatever the
        // bitness of the current process.
        var registryView = Environment.Is64BitOperatingSystem
            ? Microsoft.Win32.RegistryView.Registry64
            : Microsoft.Win32.RegistryView.Registry32;

        using var baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, registryView);
        // Missing keys contribute nothing; ToList forces the lookups before baseKey is disposed at
        // the end of the method.
        return queryPaths.SelectMany(name => baseKey.OpenSubKey(name, false)?.GetValueNames() ?? Array.Empty<string>()).ToList();
    }

    private static List<string> GetLocalDbInstanceNames()
    {
        var result = new List<string>();

        var registryView = Environment.Is64BitOperatingSystem
            ? Microsoft.Win32.RegistryView.Registry64
            : Microsoft.Win32.RegistryView.Registry32;

        using var baseKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, registryView);
        // Registry subkeys here list installed LocalDB versions; without them the command-line
        // tool is not run.
        var key = baseKey.OpenSubKey(@"Software\Microsoft\Microsoft SQL Server Local DB\Installed Versions\", false);

        if (key != null && key.GetSubKeyNames().Length != 0)
        {
            // Any failure to start or read the tool leaves the result empty, and the method still
            // returns normally.
            try
            {
                using var process = new Process();

                process.StartInfo = new ProcessStartInfo
                {
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    FileName = "SqlLocalDB.exe",
                    Arguments = "info",
                    RedirectStandardOutput = true
                };

                process.Start();
                // The full output is read only after the process has exited.
                process.WaitForExit();

                string output;
                using (var reader = process.StandardOutput)
                {
                    output = reader.ReadToEnd();
                    reader.Close();
                }

                if (!string.IsNullOrEmpty(output))
                {
                    // Each non-empty output line is taken as one instance name, e.g.
                    // 'MSSQLLocalDB' becomes '(localdb)\MSSQLLocalDB'.
                    output.Split(Separator, StringSplitOptions.RemoveEmptyEntries).ToList().ForEach(p =>
                    {
                        var instanceName = @"(localdb)\" + p;
                        result.Add(instanceName);
                    });
                }
            }
            catch
            { }
        }

        return result;
    }

    /// <inheritdoc cref="IDatabaseFacade.EnsureCompatibilityLevel"/>
    public int EnsureCompatibilityLevel(string connectionString, int requiredLevel)
    {
        using var connection = CreateConnection(connectionString);
        // DB_ID() resolves to the database of the connection string, so only that database's level
        // is read.
        var compatibilityLevel = connection.ExecuteScalar<int>("SELECT [compatibility_level] FROM sys.databases WHERE database_id = DB_ID()");

        // A level that already meets the requirement is returned as it is, even when it is higher.
        if (compatibilityLevel >= requiredLevel)
        {
            return compatibilityLevel;
        }

        try
        {
            // For example a current level of 120 with 130 required tries to raise the database to
            // 130.
            connection.Execute($"ALTER DATABASE CURRENT SET COMPATIBILITY_LEVEL = {requiredLevel}");
            return requiredLevel;
        }
        catch
        {
            // If the ALTER fails, for instance for lack of permission, the unchanged level is
            // reported and the caller must compare it with requiredLevel.
            return compatibilityLevel;
        }
    }

    /// <inheritdoc cref="IDatabaseFacade.CheckServerConnectionAsync"/>
    public async Task<OneOf<True, Error<string>>> CheckServerConnectionAsync(string connectionString, int timeout = 5)
    {
        try
        {
            // Opens master only, so this verifies the server and login and not the target
            // database.
            var connection = CreateMasterConnection(connectionString, timeout);
            await using var _ = connection.ConfigureAwait(false);
            await connection.OpenAsync().ConfigureAwait(false);

            return new True();
        }
        catch (Exception e)
        {
            return new Error<string>(e.Message);
        }
    }

    /// <inheritdoc cref="IDatabaseFacade.CheckConnectionAsync"/>
    public async Task<OneOf<True, Error<string>>> CheckConnectionAsync(string connectionString, int timeout = 5)
    {
        try
        {
            // Opens the database named in the connection string, so it also fails when that
            // catalog is missing or inaccessible.
            var connection = CreateConnection(connectionString, timeout);
            await using var _ = connection.ConfigureAwait(false);
            await connection.OpenAsync().ConfigureAwait(false);

            return new True();
        }
        catch (Exception e)
        {
            return new Error<string>(e.Message);
        }
    }

    /// <inheritdoc cref="IDatabaseFacade.CheckConnection"/>
    public OneOf<True, Error<string>> CheckConnection(string connectionString, int timeout = 5)
    {
        try
        {
            // Synchronous counterpart: opening is the whole test, and any exception message
            // becomes the error.
            using var connection = CreateConnection(connectionString, timeout);
            connection.Open();

            return new True();
        }
        catch (Exception e)
        {
            return new Error<string>(e.Message);
        }
    }

    /// <inheritdoc cref="IDatabaseFacade.IsSystemDatabase" />
    public bool IsSystemDatabase(string connectionString)
    {
        // The connection string is only parsed; no connection is made.
        var builder = new SqlConnectionStringBuilder(connectionString);
        var database = builder.InitialCatalog;

        return SystemDatabases.Contains(database);
    }

    /// <inheritdoc cref="IDatabaseFacade.IsAzureSqlDatabaseAsync"/>
    public async Task<bool> IsAzureSqlDatabaseAsync(string connectionString)
    {
        // NOTE: ServerProperty returns several details about database server instance, this one is for edition (e.g. SQL Azure)
        const string command = "SELECT ServerProperty('Edition')";
        var connection = CreateMasterConnection(connectionString);
        await using var _ = connection.ConfigureAwait(false);
        // QuerySingleAsync expects exactly one row, which SERVERPROPERTY always supplies.
        var value = await connection.QuerySingleAsync<string>(command).ConfigureAwait(false);

        // NOTE: Same value "SQL Azure" for both Azure SQL database and managed instances
        // https://docs.microsoft.com/en-us/sql/t-sql/functions/serverproperty-transact-sql?view=sql-server-ver15
        const string azureSqlEdition = "SQL Azure";
        // Any edition other than this exact string, including a NULL result, gives false.
        return value == azureSqlEdition;
    }

    /// <summary>
    /// With a timeout, the string is rebuilt with ConnectTimeout set; without one, it is passed
    /// through unchanged.
    /// </summary>
    private DbConnection CreateConnection(string connectionString, int? timeout = null)
    {
        if (timeout.HasValue)
        {
            var builder = new SqlConnectionStringBuilder(connectionString) { ConnectTimeout = timeout.Value };
            return _dbProvider.CreateConnection(builder);
        }
        return _dbProvider.CreateConnection(connectionString);
    }

    private DbConnection CreateMasterConnection(string connectionString, int? timeout = null)
    {
        // Keeps the server and credentials but forces master as the catalog.
        var builder = new SqlConnectionStringBuilder(connectionString) { InitialCatalog = "master" };
        // Removes any file to attach so that the master connection does not try to attach a
        // database file.
        builder.Remove("AttachDBFilename");

        if (timeout.HasValue)
        {
            builder.ConnectTimeout = timeout.Value;
        }

        // The timeout is already in the rebuilt string, so CreateConnection is called without one.
        return CreateConnection(builder.ToString());
    }
}
