using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;

namespace Misazo.MeldeVan.Module.Views.Settings.ServerConnection;

/// <summary>
/// Every member has a default body, so an implementation only overrides what it needs; unset
/// members return null, false or an empty task.
/// </summary>
[DelegatingContractImplementation]
public interface IServerConnectionViewCommand : ICommand
{
    public Task ViewReadyAsync() => Task.CompletedTask;

    public Misazo.MeldeVan.Module.Views.Settings.DatabaseBackup.IDatabaseBackupView GetDatabaseBackupView() => default;

    public Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization.IDatabaseOptimizationView GetDatabaseOptimizationView() => default;

    public Misazo.MeldeVan.Module.Views.ProjectMigration.IProjectMigrationView GetProjectMigrationView() => default;

    /// <summary>
    /// Without an override permission checks answer false, so backup stays unavailable by default.
    /// </summary>
    public Task<bool> HasBackupPermissionsAsync(ISqlServerInfo serverInfo) => Task.FromResult(false);

    public Task<bool> HasOptimizationPermissionsAsync(ISqlServerInfo serverInfo) => Task.FromResult(false);

    /// <summary>
    /// Both role checks default to false, keeping the user out of manager and admin features unless
    /// overridden.
    /// </summary>
    public bool IsDatabaseManager() => false;

    public void DeleteServer(ISqlServerInfo serverInfo) { }

    public void SaveServer(ISqlServerInfo serverInfo) { }

    /// <summary>
    /// Null here means no tenant id was found for the server.
    /// </summary>
    public Task<Guid?> GetTenantIdAsync(ISqlServerInfo serverInfo) => Task.FromResult<Guid?>(null);

    public void RestartApplication(string args) { }

    /// <summary>
    /// Gets a new instance of <see cref="Misazo.MeldeVan.Module.Views.SqlServerWizard.ISqlServerWizardView"/>.
    /// </summary>
    /// <returns>An <see cref="Misazo.MeldeVan.Module.Views.SqlServerWizard.ISqlServerWizardView"/>.</returns>
    public Misazo.MeldeVan.Module.Views.SqlServerWizard.ISqlServerWizardView GetSqlServerWizardView(ISqlServerInfo server) => default;

    public bool IsAdmin() => false;

    /// <summary>
    /// Gets if the SQL Server is Azure.
    /// </summary>
    /// <returns>True if the server is Azure, False otherwise.</returns>
    public Task<bool> IsAzureAsync() => Task.FromResult(false);

    /// <summary>
    /// Tries to connect to the given server.
    /// </summary>
    /// <returns>True if connection successfull, otherwise False.</returns>
    public Task<bool> CheckConnectionAsync(ISqlServerInfo serverInfo, int timeout) => Task.FromResult(false);
}
