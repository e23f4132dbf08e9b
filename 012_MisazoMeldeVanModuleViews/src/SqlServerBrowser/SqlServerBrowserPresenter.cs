/*
 * Connects the server browser view to the stored connection settings and to the wizard factory.
 * The constructor hands five private methods to a SqlServerBrowserViewCommand and installs it on
 * the view, so the view's command calls end up here. Listing, deleting and saving servers go
 * straight to IConnectionSettings, and wizard requests go through the factory.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Module.Views.SqlServerWizard;

namespace Misazo.MeldeVan.Module.Views.SqlServerBrowser;

public class SqlServerBrowserPresenter : Presenter<ISqlServerBrowserView>
{
    private readonly Guid? _serverId;
    private readonly IConnectionSettings _settings;
    private readonly SqlServerWizardFactory _sqlServerWizardFactory;

    public SqlServerBrowserPresenter(
        Guid? serverId,
        ISqlServerBrowserView view,
        IConnectionSettings settings,
        SqlServerWizardFactory sqlServerWizardFactory) : base(view)
    {
        _serverId = serverId;
        _settings = settings;
        _sqlServerWizardFactory = sqlServerWizardFactory;

        // The arguments are passed in the same order as the command interface's members, and
        // WithCommand replaces the command that the view was built with.
        View.WithCommand(new SqlServerBrowserViewCommand(
            ViewReady,
            GetSqlServerWizardView,
            GetSqlServers,
            DeleteServer,
            AddOrUpdateServer));
    }

    private void ViewReady()
    {
        // A null _serverId leaves no row marked active, so the view grays no row and enables
        // Connect for any current server.
        View.ActiveServerId = _serverId;
        View.Servers = GetSqlServers();
    }

    private ISqlServerWizardView GetSqlServerWizardView(ISqlServerInfo serverInfo = null!)
    {
        // A caller that passes no server gets a new SqlServerInfo with the default database name,
        // so the factory never receives null. Only the created presenter's View is returned.
        serverInfo ??= SqlServerInfo.WithDefaultDatabaseName();
        var presenter = _sqlServerWizardFactory.Invoke(serverInfo);
        return presenter.View;
    }

    private List<ISqlServerInfo> GetSqlServers() => _settings.GetSqlServers();

    private void DeleteServer(ISqlServerInfo serverInfo) => _settings.DeleteServer(serverInfo);

    private MeldeVanSettings.Server AddOrUpdateServer(ISqlServerInfo serverInfo) => _settings.AddOrUpdateServer(serverInfo);
}
