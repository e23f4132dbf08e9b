/*
 * Contract for probing a SQL Server through connection strings. Its members cover permissions,
 * table presence, database discovery, version and product checks, compatibility level, Azure
 * detection and reachability. DbAccessStatus names the outcomes an accessibility check can report.
 * Connection checks return either True or an Error carrying a message, so callers branch on the
 * result without catching exceptions. Several checks have both synchronous and asynchronous forms.
 */
using System.Data.Common;
using Microsoft.Data.SqlClient;
using OneOf;
using OneOf.Types;
using Misazo.MeldeVan.Database.Extensions;

namespace Misazo.MeldeVan.Database.Interfaces;

public enum DbAccessStatus
{
    Accessible,
    NotFound,
    Offline,
    NoAccess
}

public interface IDatabaseFacade
{
    Task<IList<string>> GetPermissionsAsync(string connectionString);

    Task<bool> HasTablesAsync(string connectionString);

    Task<string[]> GetMeldeVanDatabasesAsync(string connectionString);

    Task<string[]> GetVismaDatabasesAsync(string connectionString);

    Task<bool> HasMinimalDatabasePermissionsAsync(string connectionString);

    bool HasMinimalDatabasePermissions(string connectionString);
    Task<bool> HasDatabasePermissionsAsync(string connectionString, string[] customPermissions);
    bool IsMeldeVanDatabase(string connectionString);
    bool IsSystemDatabase(string connectionString);
    Task<bool> IsMeldeVanDatabaseAsync(string connectionString);

    Task<bool> HasValidDbVersionAsync(string connectionString);

    Task<long> GetDbVersionAsync(string connectionString);

    long GetDbVersion(string connectionString);

    string[] GetLocalSqlServerInstances();

    Task<bool> HasMinimalProductVersionAsync(string connectionString);

    int EnsureCompatibilityLevel(string connectionString, int requiredLevel);

    /// <summary>
    /// The timeout defaults to 5; the unit is left to the implementation.
    /// </summary>
    Task<OneOf<True, Error<string>>> CheckServerConnectionAsync(string connectionString, int timeout = 5);

    Task<OneOf<True, Error<string>>> CheckConnectionAsync(string connectionString, int timeout = 5);

    OneOf<True, Error<string>> CheckConnection(string connectionString, int timeout = 5);

    Task<bool> IsAzureSqlDatabaseAsync(string connectionString);
    /// <summary>
    /// Returns either one of the DbAccessStatus values or an Error with a message.
    /// </summary>
    Task<DbAccessResult> CheckDatabaseAccessibilityAsync(string connectionString);
}
