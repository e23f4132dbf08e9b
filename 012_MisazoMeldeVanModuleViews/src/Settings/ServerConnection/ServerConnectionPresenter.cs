/*
 * Presenter for the server-connection settings screen. Its constructor hands the view a command
 * whose delegates point at the private methods below, so every view action is routed back through
 * this class. Server edits go to the settings store and are written out straight away. Permission
 * checks query the database once per connection string and then read the cached set. Child views
 * such as backup, optimization, migration and the SQL Server wizard come from injected factories,
 * and the view receives only each presenter's View.
 */
using MediatR;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Application.Tenant.Query;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Data.Extensions;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Domain.Custom;
using Misazo.MeldeVan.Domain.Enums;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Module.Views.ProjectMigration;
using Misazo.MeldeVan.Module.Views.Settings.DatabaseBackup;
using Misazo.MeldeVan.Module.Views.Settings.DatabaseOptimization;
using Misazo.MeldeVan.Module.Views.SqlServerWizard;

namespace Misazo.MeldeVan.Module.Views.Settings.ServerConnection;

public class ServerConnectionPresenter : Presenter<IServerConnectionView>
{
    private readonly IMeldeVanSettings _settings;
    private readonly ISqlServerInfo _server;
    private readonly IMediator _mediator;
    private readonly IDatabaseFacade _databaseFacade;
    private readonly SqlServerWizardFactory _sqlServerWizardFactory;
    private readonly UserPermission _permission;
    private readonly ProjectMigrationFactory _projectMigrationFactory;
    private readonly DatabaseBackupFactory _databaseBackupPresenterFactory;
    private readonly DatabaseOptimizationFactory _databaseOptimizationPresenterFactory;
    private readonly ILoggerFactory _loggerFactory;
    private readonly IDbMaintenance _dbMaintenance;
    /// <summary>
    /// Permission cache keyed by the connection string's hash code and filled lazily by
    /// GetDatabasePermissionsAsync. It lives as long as the presenter, so permission changes on the
    /// server are not seen until a new presenter is created.
    /// </summary>
    private readonly Dictionary<int, HashSet<string>> _dbPermissions = new();

    public ServerConnectionPresenter(IServerConnectionView view,
        IMeldeVanSettings settings,
        ISqlServerInfo server,
        IMediator mediator,
        IDatabaseFacade databaseFacade,
        SqlServerWizardFactory sqlServerWizardFactory,
        UserPermission permission,
        ProjectMigrationFactory projectMigrationFactory,
        DatabaseBackupFactory databaseBackupPresenterFactory,
        DatabaseOptimizationFactory databaseOptimizationPresenterFactory,
        IApplicationLifetime applicationLifetime,
        ILoggerFactory loggerFactory,
        IDbMaintenance dbMaintenance) : base(view)
    {
        _settings = settings;
        _server = server;
        _mediator = mediator;
        _databaseFacade = databaseFacade;
        _sqlServerWizardFactory = sqlServerWizardFactory;
        _permission = permission;
        _projectMigrationFactory = projectMigrationFactory;
        _databaseBackupPresenterFactory = databaseBackupPresenterFactory;
        _databaseOptimizationPresenterFactory = databaseOptimizationPresenterFactory;
        _loggerFactory = loggerFactory;
        _dbMaintenance = dbMaintenance;

        // The method-group arguments must stay in the order the command's constructor expects.
        // Restart is passed straight through to the application lifetime instead of going through
        // a local wrapper.
        View.WithCommand(new ServerConnectionViewCommand(
            ViewReadyAsync,
            GetDatabaseBackupView,
            GetDatabaseOptimizationView,
            GetProjectMigrationView,
            HasBackupPermissionsAsync,
            HasOptimizationPermissionsAsync,
            IsDatabaseManager,
            DeleteServer,
            SaveServer,
            GetTenantIdAsync,
            applicationLifetime.RestartApplication,
            GetSqlServerWizardView,
            IsAdmin,
            IsAzureAsync,
            CheckConnectionAsync));
    }

    private Task ViewReadyAsync()
    {
        // Only the id of the injected server is set as active, and the list is read from settings
        // each time the view becomes ready.
        View.ActiveServerId = _server.Id;
        View.Servers = _settings.GetSqlServers();
        return Task.CompletedTask;
    }

    private IDatabaseBackupView GetDatabaseBackupView()
    {
        return _databaseBackupPresenterFactory().View;
    }

    private IDatabaseOptimizationView GetDatabaseOptimizationView()
    {
        return _databaseOptimizationPresenterFactory().View;
    }

    private IProjectMigrationView GetProjectMigrationView()
    {
        return _projectMigrationFactory().View;
    }

    private async Task<bool> HasBackupPermissionsAsync(ISqlServerInfo serverInfo)
    {
        var permissions = await GetDatabasePermissionsAsync(serverInfo);
        // Returns true only if the set holds both names. For example, a server granting "BACKUP
        // DATABASE" but not "BACKUP LOG" gives false.
        return new[] { "BACKUP DATABASE", "BACKUP LOG" }.All(c => permissions.Contains(c));
    }

    private async Task<bool> HasOptimizationPermissionsAsync(ISqlServerInfo serverInfo)
    {
        var permissions = await GetDatabasePermissionsAsync(serverInfo);
        // Same all-of rule as the backup check, using the permissions cached for this connection.
        return new[] { "VIEW DATABASE STATE", "ALTER" }.All(c => permissions.Contains(c));
    }

    private async Task<HashSet<string>> GetDatabasePermissionsAsync(ISqlServerInfo serverInfo)
    {
        // The first call for a connection string queries the database. Later calls with an equal
        // string get the same hash and return the stored set without a round trip.
        var hash = serverInfo.GetConnectionString().GetHashCode();
        if (_dbPermissions.TryGetValue(hash, out var permissionSet) == false)
        {
            var list = await _databaseFacade.GetPermissionsAsync(serverInfo.GetConnectionString())
                .ConfigureAwait(false);
            // Copying into a HashSet makes the Contains checks in the callers constant-time and
            // collapses duplicate names.
            permissionSet = new HashSet<string>();
            foreach (var s in list)
            {
                permissionSet.Add(s);
            }

            // Add throws if the key already exists. Two overlapping first calls for the same
            // connection could both miss the cache and reach this line.
            _dbPermissions.Add(hash, permissionSet);
        }

        return permissionSet;
    }

    private bool IsDatabaseManager()
    {
        return _permission.HasReadRight(Right.SettingsDatabaseManagement);
    }

    private void DeleteServer(ISqlServerInfo serverInfo)
    {
        _settings.DeleteServer(serverInfo);
        // The settings are written right after each change, so a delete is persisted without any
        // separate save step.
        _settings.Write();
    }

    private void SaveServer(ISqlServerInfo serverInfo)
    {
        // AddOrUpdateServer covers both new and edited servers, and the file is written
        // immediately as in DeleteServer.
        _settings.AddOrUpdateServer(serverInfo);
        _settings.Write();
    }

    private Task<Guid?> GetTenantIdAsync(ISqlServerInfo serverInfo)
    {
        // The catch only covers exceptions thrown while building the context factory or calling
        // Send. A fault inside the returned task still reaches the awaiting caller.
        try
        {
            var dbContextFactory = serverInfo.GetApplicationDbContextFactory<Data.DataContext>(_loggerFactory);
            return _mediator.Send(new GetTenantId(dbContextFactory));
        }
        catch
        {
            return Task.FromResult(default(Guid?));
        }
    }

    private ISqlServerWizardView GetSqlServerWizardView(ISqlServerInfo? server = null) =>
        _sqlServerWizardFactory(server ?? SqlServerInfo.WithDefaultDatabaseName()).View;

    private bool IsAdmin() => _permission.IsAdmin;

    private Task<bool> IsAzureAsync() => _dbMaintenance.IsAzureSqlDatabaseAsync();

    private async Task<bool> CheckConnectionAsync(ISqlServerInfo serverInfo, int timeout = 5) =>
        (await _databaseFacade.CheckConnectionAsync(serverInfo.GetConnectionString(), timeout)).IsT0;
}
