/*
 * Opens a modal SQL Server selection wizard and connects its view to database checks. A subclass
 * calls ShowWizard, which builds a presenter through SqlServerWizardFactory and
 * GetSqlServerWizard, shows its view as a dialog and returns the ISqlServerInfo the view reports,
 * or null. SqlServerWizardPresenter gives the view a command object made of delegates. Most of
 * these forward a connection string unchanged to IDatabaseFacade, while migration comes from the
 * migrator and the download address from the settings.
 */
using System.Linq;
using System.Threading.Tasks;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Migration;
using OneOf.Types;

namespace Misazo.MeldeVan.Module.Views.SqlServerWizard;

public abstract class SqlServerWizard
{
    private readonly IDatabaseFacade _databaseFacade;
    private readonly IInfrastructureSettings _infrastructureSettings;

    private readonly IMigrator _migrator;

    protected SqlServerWizard(IDatabaseFacade databaseFacade, IMigrator migrator,
        IInfrastructureSettings settings)
    {
        _databaseFacade = databaseFacade;
        _migrator = migrator;
        _infrastructureSettings = settings;
    }


    protected IDatabaseFacade DatabaseFacade => _databaseFacade;

    protected IMigrator Migrator => _migrator;


    protected ISqlServerInfo? ShowWizard(ISqlServerInfo? sourceServerInfo = null)
    {
        ISqlServerInfo? selectedDatabase = null;
        var sqlServerWizardFactory = GetSqlServerWizardFactory();
        var view = sqlServerWizardFactory.Invoke(sourceServerInfo).View;

        // The handler captures the reported server info into selectedDatabase, then closes and
        // disposes the view. If the view closes without raising OnWizardResult, the value stays
        // null and ShowWizard returns null.
        view.OnWizardResult += (_,
            e) =>
        {
            selectedDatabase = e;
            view.Close();
            view.Dispose();
        };
        view.ShowDialog();

        return selectedDatabase;
    }


    protected SqlServerWizardFactory GetSqlServerWizardFactory()
    {
        // Passes GetSqlServerWizard as the factory's delegate, and each call to that method builds
        // a new presenter, view and command.
        return new SqlServerWizardFactory(GetSqlServerWizard);
    }


    private IPresenter<ISqlServerWizardView> GetSqlServerWizard(ISqlServerInfo? serverInfo)
    {
        return new SqlServerWizardPresenter(serverInfo, new SqlServerWizardView(new SqlServerWizardViewCommand()),
            _databaseFacade, _migrator, _infrastructureSettings);
    }
}

public class SqlServerWizardPresenter : Presenter<ISqlServerWizardView>
{
    private readonly IDatabaseFacade _dbFacade;
    private readonly ISqlServerInfo? _serverInfo;

    public SqlServerWizardPresenter(ISqlServerInfo? serverInfo, ISqlServerWizardView view,
        IDatabaseFacade dbFacade, IMigrator migrator, IInfrastructureSettings infrastructureSettings) :
        base(view)
    {
        _serverInfo = serverInfo;
        _dbFacade = dbFacade;

        // Delegates are handed over rather than results, so each check runs only when the view
        // calls it. The downloads address is read from the settings at that moment, not at
        // construction.
        View.WithCommand(new SqlServerWizardViewCommand(GetInitialSqlServerInfo, GetMeldeVanDatabasesAsync,
            DatabaseHasTablesAsync,
            HasMinimalDatabasePermissionsAsync, IsMeldeVanDatabaseAsync, IsSystemDatabase, migrator.MigrateAsync,
            GetLocalSqlServerInstances,
            HasMinimalProductVersionAsync,
            CheckServerConnectionAsync,
            () => infrastructureSettings.SqlServerDownloadsUri,
            IsAzureSqlDatabaseAsync,
            CheckDatabaseAccessibilityAsync));
    }


    private ISqlServerInfo GetInitialSqlServerInfo()
    {
        // Without source server info, the wizard starts from
        // SqlServerInfo.WithDefaultDatabaseName() instead of null.
        return _serverInfo ?? SqlServerInfo.WithDefaultDatabaseName();
    }


    private Task<string[]> GetMeldeVanDatabasesAsync(string connectionString)
    {
        return _dbFacade.GetMeldeVanDatabasesAsync(connectionString);
    }


    private Task<DbAccessResult> CheckDatabaseAccessibilityAsync(string connectionString)
    {
        return _dbFacade.CheckDatabaseAccessibilityAsync(connectionString);
    }

    private Task<bool> DatabaseHasTablesAsync(string connectionString)
    {
        return _dbFacade.HasTablesAsync(connectionString);
    }


    private Task<bool> HasMinimalDatabasePermissionsAsync(string connectionString)
    {
        return _dbFacade.HasMinimalDatabasePermissionsAsync(connectionString);
    }


    private bool IsSystemDatabase(string connectionString)
    {
        return _dbFacade.IsSystemDatabase(connectionString);
    }


    private Task<bool> IsMeldeVanDatabaseAsync(string connectionString)
    {
        return _dbFacade.IsMeldeVanDatabaseAsync(connectionString);
    }

    private Task<bool> HasMinimalProductVersionAsync(string connectionString)
    {
        return _dbFacade.HasMinimalProductVersionAsync(connectionString);
    }

    private Task<OneOf.OneOf<True, Error<string>>> CheckServerConnectionAsync(string connectionString)
    {
        // The result is a OneOf holding either True or an Error<string> with a message. The fixed
        // second argument applies to every connection check made from this wizard.
        return _dbFacade.CheckServerConnectionAsync(connectionString, 5);
    }

    private SqlServerInstance[] GetLocalSqlServerInstances()
    {
        // Wraps each instance name from the facade in a SqlServerInstance with only InstanceName
        // set, so no local instances yields an empty array.
        return _dbFacade.GetLocalSqlServerInstances().Select(name => new SqlServerInstance {InstanceName = name})
            .ToArray();
    }

    private Task<bool> IsAzureSqlDatabaseAsync(string connectionString)
    {
        return _dbFacade.IsAzureSqlDatabaseAsync(connectionString);
    }
}
