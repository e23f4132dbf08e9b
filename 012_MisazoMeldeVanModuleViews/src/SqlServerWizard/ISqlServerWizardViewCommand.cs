/*
 * Contract for the SQL Server wizard view's commands in which every member has a body, so an
 * implementation supplies only what it changes. Most bodies return neutral values: empty arrays,
 * false, a default result, or a new SqlServerInfo with the default database name.
 */
using System;
using System.Threading.Tasks;
using Misazo.MeldeVan.Application.Common.Interfaces;
using OneOf;
using OneOf.Types;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Database;

namespace Misazo.MeldeVan.Module.Views.SqlServerWizard;

[DelegatingContractImplementation]
public interface ISqlServerWizardViewCommand : ICommand
{
    /// <summary>
    /// Each call builds a fresh SqlServerInfo rather than handing out a shared one.
    /// </summary>
    public ISqlServerInfo GetInitialSqlServerInfo() => SqlServerInfo.WithDefaultDatabaseName();

    Task<string[]> GetMeldeVanDatabasesAsync(string connectionString) => Task.FromResult(Array.Empty<string>());

    Task<bool> DatabaseHasTablesAsync(string connectionString) => Task.FromResult(false);

    Task<bool> HasMinimalDatabasePermissionsAsync(string connectionString) => Task.FromResult(false);

    Task<bool> IsMeldeVanDatabaseAsync(string connectionString) => Task.FromResult(false);

    bool IsSystemDatabase(string connectionString) => false;

    Task<OneOf<Success, Error<string>, Error<System.Exception>>> MigrateAsync(string connectionString) => Task.FromResult(default(OneOf<Success, Error<string>, Error<System.Exception>>));

    SqlServerInstance[] GetLocalSqlServerInstances() => Array.Empty<SqlServerInstance>();

    Task<bool> HasMinimalProductVersionAsync(string connectionString) => Task.FromResult(false);

    /// <summary>
    /// Casting default(True) yields the True case, so this default reports a working connection
    /// even though the permission, version and database checks default to false.
    /// </summary>
    async Task<OneOf<True, Error<string>>> CheckServerConnectionAsync(string connectionString) => (OneOf<True, Error<string>>)await Task.FromResult(default(True));

    string GetSqlServerDownloadsUri() => "https://www.microsoft.com/";

    Task<bool> IsAzureSqlDatabaseAsync(string connectionString) => Task.FromResult(false);

    Task<DbAccessResult> CheckDatabaseAccessibilityAsync(string connectionString) => Task.FromResult(new DbAccessResult(default(OneOf<DbAccessStatus, Error<string>>)));
}
