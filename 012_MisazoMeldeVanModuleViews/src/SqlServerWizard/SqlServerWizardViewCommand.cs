/*
 * Implements the SQL server wizard's command by holding one delegate per operation. Each delegate
 * comes from the matching constructor argument or, when that argument is null, from the same
 * member of a private default instance. Every public method just invokes its delegate with the
 * given argument, so a caller can replace any subset of operations and keep the defaults for the
 * rest. The operations cover listing and checking databases, permissions, product version, Azure
 * detection, connection and accessibility checks, migration, local instance discovery and a
 * downloads address.
 */
using System;
using System.Threading.Tasks;
using OneOf;
using OneOf.Types;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Database.Interfaces;

namespace Misazo.MeldeVan.Module.Views.SqlServerWizard;

/// <summary>
/// Called with no arguments, as in the browser command's default GetSqlServerWizardView, every
/// method falls back to DefaultImplementation.
/// </summary>
public class SqlServerWizardViewCommand : ISqlServerWizardViewCommand, ICommand
{
    // ctor
    public SqlServerWizardViewCommand(
        Func<ISqlServerInfo> getInitialSqlServerInfo = null,
        Func<string, Task<string[]>> getMeldeVanDatabasesAsync = null,
        Func<string, Task<bool>> databaseHasTablesAsync = null,
        Func<string, Task<bool>> hasMinimalDatabasePermissionsAsync = null,
        Func<string, Task<bool>> isMeldeVanDatabaseAsync = null,
        Func<string, bool> isSystemDatabase = null,
        Func<string, Task<OneOf<Success, Error<string>, Error<Exception>>>> migrateAsync = null,
        Func<SqlServerInstance[]> getLocalSqlServerInstances = null,
        Func<string, Task<bool>> hasMinimalProductVersionAsync = null,
        Func<string, Task<OneOf<True, Error<string>>>> checkServerConnectionAsync = null,
        Func<string> getSqlServerDownloadsUri = null,
        Func<string, Task<bool>> isAzureSqlDatabaseAsync = null,
        Func<string, Task<DbAccessResult>> checkDatabaseAccessibilityAsync = null)
    {
        // _impl comes from a field initializer, so it already exists when these fallbacks read it,
        // and each method group binds its delegate to that single instance. Example: passing only
        // isSystemDatabase: s => true makes IsSystemDatabase return true for any string, while the
        // other twelve methods run their defaults.
        _getInitialSqlServerInfo          = getInitialSqlServerInfo          ?? _impl.GetInitialSqlServerInfo;
        _getMeldeVanDatabasesAsync          = getMeldeVanDatabasesAsync          ?? _impl.GetMeldeVanDatabasesAsync;
        _databaseHasTablesAsync           = databaseHasTablesAsync           ?? _impl.DatabaseHasTablesAsync;
        _hasMinimalDatabasePermissionsAsync = hasMinimalDatabasePermissionsAsync ?? _impl.HasMinimalDatabasePermissionsAsync;
        _isMeldeVanDatabaseAsync            = isMeldeVanDatabaseAsync            ?? _impl.IsMeldeVanDatabaseAsync;
        _isSystemDatabase                 = isSystemDatabase                 ?? _impl.IsSystemDatabase;
        _migrateAsync                     = migrateAsync                     ?? _impl.MigrateAsync;
        _getLocalSqlServerInstances       = getLocalSqlServerInstances       ?? _impl.GetLocalSqlServerInstances;
        _hasMinimalProductVersionAsync    = hasMinimalProductVersionAsync    ?? _impl.HasMinimalProductVersionAsync;
        _checkServerConnectionAsync       = checkServerConnectionAsync       ?? _impl.CheckServerConnectionAsync;
        _getSqlServerDownloadsUri         = getSqlServerDownloadsUri         ?? _impl.GetSqlServerDownloadsUri;
        _isAzureSqlDatabaseAsync          = isAzureSqlDatabaseAsync          ?? _impl.IsAzureSqlDatabaseAsync;
        _checkDatabaseAccessibilityAsync  = checkDatabaseAccessibilityAsync  ?? _impl.CheckDatabaseAccessibilityAsync;
    }

    // delegates
    private readonly Func<ISqlServerInfo>                        _getInitialSqlServerInfo;
    /// <summary>
    /// Each delegate field is readonly and set once in the constructor, so operations cannot be
    /// swapped after construction.
    /// </summary>
    private readonly Func<string, Task<string[]>>                _getMeldeVanDatabasesAsync;
    private readonly Func<string, Task<bool>>                    _databaseHasTablesAsync;
    private readonly Func<string, Task<bool>>                    _hasMinimalDatabasePermissionsAsync;
    private readonly Func<string, Task<bool>>                    _isMeldeVanDatabaseAsync;
    private readonly Func<string, bool>                          _isSystemDatabase;
    /// <summary>
    /// A migration result is one of Success, an Error carrying a message, or an Error carrying an
    /// Exception, and callers must handle all three cases.
    /// </summary>
    private readonly Func<string, Task<OneOf<Success, Error<string>, Error<Exception>>>> _migrateAsync;
    private readonly Func<SqlServerInstance[]>                   _getLocalSqlServerInstances;
    private readonly Func<string, Task<bool>>                    _hasMinimalProductVersionAsync;
    /// <summary>
    /// The connection check yields either True or an Error carrying a message.
    /// </summary>
    private readonly Func<string, Task<OneOf<True, Error<string>>>> _checkServerConnectionAsync;
    private readonly Func<string>                                _getSqlServerDownloadsUri;
    private readonly Func<string, Task<bool>>                    _isAzureSqlDatabaseAsync;
    private readonly Func<string, Task<DbAccessResult>>          _checkDatabaseAccessibilityAsync;
    /// <summary>
    /// DefaultImplementation declares no members, so everything it provides comes from the
    /// interfaces' default members. _impl is typed as the interface because default interface
    /// members can be called only through the interface type.
    /// </summary>
    private readonly ISqlServerWizardViewCommand                 _impl = new DefaultImplementation();

    // method impls
    public ISqlServerInfo GetInitialSqlServerInfo() => _getInitialSqlServerInfo();
    /// <summary>
    /// Each method passes its argument on unchanged and returns the delegate's task without
    /// awaiting it, so the caller awaits the delegate's own task.
    /// </summary>
    public Task<string[]> GetMeldeVanDatabasesAsync(string connectionString) => _getMeldeVanDatabasesAsync(connectionString);
    public Task<bool> DatabaseHasTablesAsync(string connectionString) => _databaseHasTablesAsync(connectionString);
    public Task<bool> HasMinimalDatabasePermissionsAsync(string connectionString) => _hasMinimalDatabasePermissionsAsync(connectionString);
    public Task<bool> IsMeldeVanDatabaseAsync(string connectionString) => _isMeldeVanDatabaseAsync(connectionString);
    public bool IsSystemDatabase(string connectionString) => _isSystemDatabase(connectionString);
    public Task<OneOf<Success, Error<string>, Error<Exception>>> MigrateAsync(string connectionString) => _migrateAsync(connectionString);
    public SqlServerInstance[] GetLocalSqlServerInstances() => _getLocalSqlServerInstances();
    public Task<bool> HasMinimalProductVersionAsync(string connectionString) => _hasMinimalProductVersionAsync(connectionString);
    public Task<OneOf<True, Error<string>>> CheckServerConnectionAsync(string connectionString) => _checkServerConnectionAsync(connectionString);
    public string GetSqlServerDownloadsUri() => _getSqlServerDownloadsUri();
    public Task<bool> IsAzureSqlDatabaseAsync(string connectionString) => _isAzureSqlDatabaseAsync(connectionString);
    public Task<DbAccessResult> CheckDatabaseAccessibilityAsync(string connectionString) => _checkDatabaseAccessibilityAsync(connectionString);

    // nested default implementation
    private class DefaultImplementation : ISqlServerWizardViewCommand, ICommand
    {
    }
}
