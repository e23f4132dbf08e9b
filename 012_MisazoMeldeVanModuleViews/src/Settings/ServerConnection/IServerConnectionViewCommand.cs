/*
 * Defines the command contract a server-connection view uses to call back into its presenter. Each
 * member has a default body, so an implementation that overrides nothing still works: the view
 * getters build fresh views with default commands, permission and connection checks report false,
 * the tenant lookup yields null, and save, delete and restart do nothing.
 */
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.ProjectMigration;
using Misazo.MeldeVan.Module.Views.Settings.DatabaseBackup;
using Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization;
using Misazo.MeldeVan.Module.Views.SqlServerWizard;

namespace Misazo.MeldeVan.Module.Views.Settings.ServerConnection;

[DelegatingContractImplementation]
public interface IServerConnectionViewCommand : CompositeUI.Presentation.ICommand
{
    public Task ViewReadyAsync() =>
        Task.CompletedTask;

    /// <summary>
    /// The default views created here and below get default commands, so they are not connected to
    /// any presenter.
    /// </summary>
    public IDatabaseBackupView GetDatabaseBackupView() =>
        new DatabaseBackupView(new DatabaseBackupViewCommand());

    public IDatabaseOptimizationView GetDatabaseOptimizationView() =>
        new DatabaseOptimizationView(new DatabaseOptimizationViewCommand());

    public IProjectMigrationView GetProjectMigrationView() =>
        new ProjectMigrationView(new ProjectMigrationViewCommand());

    public Task<bool> HasBackupPermissionsAsync(ISqlServerInfo serverInfo) =>
        Task.FromResult(false);

    public Task<bool> HasOptimizationPermissionsAsync(ISqlServerInfo serverInfo) =>
        Task.FromResult(false);

    public bool IsDatabaseManager() => false;

    public void DeleteServer(ISqlServerInfo serverInfo)
    {
    }

    public void SaveServer(ISqlServerInfo serverInfo)
    {
    }

    public Task<Guid?> GetTenantIdAsync(ISqlServerInfo serverInfo) =>
        Task.FromResult(default(Guid?));

    public void RestartApplication(string? args = null)
    {
    }

    /// <summary>
    /// The default ignores the server argument and always builds a wizard with a default command.
    /// </summary>
    public ISqlServerWizardView GetSqlServerWizardView(ISqlServerInfo? server = null) => 
        new SqlServerWizardView(new SqlServerWizardViewCommand());

    public bool IsAdmin() => 
        false;
    
    public Task<bool> IsAzureAsync() => 
        Task.FromResult(false);
    
    public Task<bool> CheckConnectionAsync(ISqlServerInfo serverInfo, int timeout = 5) =>
        Task.FromResult(false);
}
