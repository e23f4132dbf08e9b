/*
 * Lets a presenter build an IServerConnectionViewCommand from the delegates it has. Every argument
 * it leaves null falls back, once, to the interface's default body, reached through the empty
 * nested class. The public members only forward their arguments to the stored delegate, unchanged,
 * and return its result. These members cover server checks, permission queries, creation of the
 * backup, optimization, migration and wizard views, saving and deleting a server, and restarting.
 */
using System;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.ProjectMigration;
using Misazo.MeldeVan.Module.Views.Settings.DatabaseBackup;
using Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization;
using Misazo.MeldeVan.Module.Views.SqlServerWizard;

namespace Misazo.MeldeVan.Module.Views.Settings.ServerConnection;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class ServerConnectionViewCommand : IServerConnectionViewCommand
{
    /// <summary>
    /// Compiles only because every interface member has a default body. Its instance is the source
    /// of all fallbacks.
    /// </summary>
    private class DefaultImplementation : IServerConnectionViewCommand { }
    /// <summary>
    /// Set before the constructor body runs, so the fallback method groups below bind to a live
    /// object.
    /// </summary>
    private readonly IServerConnectionViewCommand _impl = new DefaultImplementation();

    private readonly Func<Task> _viewReadyAsync;
    private readonly Func<IDatabaseBackupView> _getDatabaseBackupView;
    private readonly Func<IDatabaseOptimizationView> _getDatabaseOptimizationView;
    private readonly Func<IProjectMigrationView> _getProjectMigrationView;
    /// <summary>
    /// The backup and optimization permission checks take the server to test and return their
    /// answer asynchronously.
    /// </summary>
    private readonly Func<ISqlServerInfo, Task<bool>> _hasBackupPermissionsAsync;
    private readonly Func<ISqlServerInfo, Task<bool>> _hasOptimizationPermissionsAsync;
    private readonly Func<bool> _isDatabaseManager;
    /// <summary>
    /// Delete and save are synchronous Actions, so they return nothing and cannot be awaited.
    /// </summary>
    private readonly Action<ISqlServerInfo> _deleteServer;
    private readonly Action<ISqlServerInfo> _saveServer;
    private readonly Func<ISqlServerInfo, Task<Guid?>> _getTenantIdAsync;
    private readonly Action<string?> _restartApplication;
    /// <summary>
    /// The server argument may be null, and the null is passed on to the delegate as is.
    /// </summary>
    private readonly Func<ISqlServerInfo?, ISqlServerWizardView> _getSqlServerWizardView;
    private readonly Func<bool> _isAdmin;
    private readonly Func<Task<bool>> _isAzureAsync;
    /// <summary>
    /// The timeout reaches the delegate unchanged. Any meaning of its value is up to the delegate.
    /// </summary>
    private readonly Func<ISqlServerInfo, int, Task<bool>> _checkConnectionAsync;

    public ServerConnectionViewCommand(
        Func<Task>? viewReadyAsync = null,
        Func<IDatabaseBackupView>? getDatabaseBackupView = null,
        Func<IDatabaseOptimizationView>? getDatabaseOptimizationView = null,
        Func<IProjectMigrationView>? getProjectMigrationView = null,
        Func<ISqlServerInfo, Task<bool>>? hasBackupPermissionsAsync = null,
        Func<ISqlServerInfo, Task<bool>>? hasOptimizationPermissionsAsync = null,
        Func<bool>? isDatabaseManager = null,
        Action<ISqlServerInfo>? deleteServer = null,
        Action<ISqlServerInfo>? saveServer = null,
        Func<ISqlServerInfo, Task<Guid?>>? getTenantIdAsync = null,
        Action<string?>? restartApplication = null,
        Func<ISqlServerInfo?, ISqlServerWizardView>? getSqlServerWizardView = null,
        Func<bool>? isAdmin = null,
        Func<Task<bool>>? isAzureAsync = null,
        Func<ISqlServerInfo, int, Task<bool>>? checkConnectionAsync = null)
    {
        // Each field is readonly and non-null once this constructor finishes, because `??` always
        // supplies a method group.
        _viewReadyAsync = viewReadyAsync ?? _impl.ViewReadyAsync;
        _getDatabaseBackupView = getDatabaseBackupView ?? _impl.GetDatabaseBackupView;
        _getDatabaseOptimizationView = getDatabaseOptimizationView ?? _impl.GetDatabaseOptimizationView;
        _getProjectMigrationView = getProjectMigrationView ?? _impl.GetProjectMigrationView;
        _hasBackupPermissionsAsync = hasBackupPermissionsAsync ?? _impl.HasBackupPermissionsAsync;
        _hasOptimizationPermissionsAsync = hasOptimizationPermissionsAsync ?? _impl.HasOptimizationPermissionsAsync;
        _isDatabaseManager = isDatabaseManager ?? _impl.IsDatabaseManager;
        _deleteServer = deleteServer ?? _impl.DeleteServer;
        _saveServer = saveServer ?? _impl.SaveServer;
        _getTenantIdAsync = getTenantIdAsync ?? _impl.GetTenantIdAsync;
        _restartApplication = restartApplication ?? _impl.RestartApplication;
        _getSqlServerWizardView = getSqlServerWizardView ?? _impl.GetSqlServerWizardView;
        _isAdmin = isAdmin ?? _impl.IsAdmin;
        _isAzureAsync = isAzureAsync ?? _impl.IsAzureAsync;
        _checkConnectionAsync = checkConnectionAsync ?? _impl.CheckConnectionAsync;
    }

    public Task ViewReadyAsync() => _viewReadyAsync();
    public IDatabaseBackupView GetDatabaseBackupView() => _getDatabaseBackupView();
    public IDatabaseOptimizationView GetDatabaseOptimizationView() => _getDatabaseOptimizationView();
    public IProjectMigrationView GetProjectMigrationView() => _getProjectMigrationView();
    public Task<bool> HasBackupPermissionsAsync(ISqlServerInfo serverInfo) => _hasBackupPermissionsAsync(serverInfo);
    public Task<bool> HasOptimizationPermissionsAsync(ISqlServerInfo serverInfo) => _hasOptimizationPermissionsAsync(serverInfo);
    public bool IsDatabaseManager() => _isDatabaseManager();
    public void DeleteServer(ISqlServerInfo serverInfo) => _deleteServer(serverInfo);
    public void SaveServer(ISqlServerInfo serverInfo) => _saveServer(serverInfo);
    public Task<Guid?> GetTenantIdAsync(ISqlServerInfo serverInfo) => _getTenantIdAsync(serverInfo);
    /// <summary>
    /// A null args value is forwarded as null.
    /// </summary>
    public void RestartApplication(string? args) => _restartApplication(args);
    public ISqlServerWizardView GetSqlServerWizardView(ISqlServerInfo? server) => _getSqlServerWizardView(server);
    public bool IsAdmin() => _isAdmin();
    public Task<bool> IsAzureAsync() => _isAzureAsync();
    public Task<bool> CheckConnectionAsync(ISqlServerInfo serverInfo, int timeout) => _checkConnectionAsync(serverInfo, timeout);
}
