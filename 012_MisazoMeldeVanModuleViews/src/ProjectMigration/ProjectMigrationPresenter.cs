/*
 * Backs the project migration view with the settings, database and sync services by handing the
 * view a command whose delegates point at this presenter's private methods. When the view is
 * ready, both server lists are filled from the saved servers. Choosing projects builds a data
 * context factory for the chosen source server, and the connection wizard starts from a preset
 * database name. Saving a server updates and writes the settings store, and migration is passed on
 * to the sync helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore.Diagnostics;
using Microsoft.Extensions.Logging;
using OneOf;
using OneOf.Types;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Data.Extensions;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Infrastructure.Interfaces;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Module.Views.ProjectsSelector;
using Misazo.MeldeVan.Module.Views.SqlServerWizard;

namespace Misazo.MeldeVan.Module.Views.ProjectMigration;

public class ProjectMigrationPresenter : Presenter<IProjectMigrationView>
{
    private readonly IMeldeVanSettings _settings;
    private readonly ProjectsSelectorFactory _projectsSelectorFactory;
    private readonly ISyncHelper _syncHelper;
    private readonly SqlServerWizardFactory _sqlServerWizardFactory;
    private readonly ILoggerFactory _loggerFactory;
    private readonly IDatabaseFacade _databaseFacade;

    public ProjectMigrationPresenter(IProjectMigrationView view, IMeldeVanSettings settings,
        ProjectsSelectorFactory projectsSelectorFactory, ISyncHelper syncHelper,
        SqlServerWizardFactory sqlServerWizardFactory,
        ILoggerFactory loggerFactory, IDatabaseFacade databaseFacade)
        : base(view)
    {
        _settings = settings;
        _projectsSelectorFactory = projectsSelectorFactory;
        _syncHelper = syncHelper;
        _sqlServerWizardFactory = sqlServerWizardFactory;
        _loggerFactory = loggerFactory;
        _databaseFacade = databaseFacade;

        // The view reaches the services only through this command, and each delegate is one of the
        // private methods below.
        View.WithCommand(new ProjectMigrationViewCommand(
            ViewReady, MigrateProjectsAsync,
            GetProjectsSelectorView, GetServerConnWizard,
            SaveSqlServerInfo, GetUserServers, CheckConnection));
    }

    /// <summary>
    /// Two separate calls read the same saved-server list, so source and target offer the same
    /// servers.
    /// </summary>
    private void ViewReady()
    {
        View.SourceDatabases = GetUserServers();
        View.TargetDatabases = GetUserServers();
    }
    private Task<OneOf<Success, Error<string>, Error<Exception>>> MigrateProjectsAsync(
        ISqlServerInfo sourceServerInfo, ISqlServerInfo targetServerInfo, Guid[] projectsId, bool deleteSourceProjects,
        CancellationToken cancellation = default)
    {
        return _syncHelper.MigrateProjectsAsync(sourceServerInfo, targetServerInfo, projectsId, cancellation);
    }
    private IProjectsSelectorView GetProjectsSelectorView(ISqlServerInfo sourceServerInfo)
    {
        // The selector reads projects through a DataContext factory built for the chosen source
        // server and sharing the presenter's logger factory.
        var factory = sourceServerInfo.GetApplicationDbContextFactory<DataContext>(_loggerFactory);
        return _projectsSelectorFactory(factory, false).View;
    }

    private ISqlServerWizardView GetServerConnWizard()
    {
        // The wizard starts on a connection preset to the "MeldeVan_Arkiv" database name.
        ISqlServerInfo sqlServerInfo = global::Misazo.MeldeVan.Database.SqlServerInfo.WithDatabaseName("MeldeVan_Arkiv");
        return _sqlServerWizardFactory(sqlServerInfo).View;
    }

    private bool SaveSqlServerInfo(ISqlServerInfo server)
    {
        // A different saved entry (other Id) with an equal connection string blocks the save,
        // while an entry with the same Id is updated. For example, saving B with A's connection
        // returns false and writes nothing.
        if (_settings.GetSqlServers().Any(c => c.Id != server.Id && c.ConnectionStringEqualsTo(server)))
        {
            return false;
        }

        _settings.AddOrUpdateServer(server);
        _settings.Write();
        return true;
    }
    private IEnumerable<ISqlServerInfo> GetUserServers() => _settings.GetSqlServers();

    private bool CheckConnection(ISqlServerInfo serverInfo) =>
        _databaseFacade.CheckConnection(serverInfo.GetConnectionString(), 5).IsT0;
}
