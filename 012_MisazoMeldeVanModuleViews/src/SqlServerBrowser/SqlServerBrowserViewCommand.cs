/*
 * Gives the SQL server browser its operations as delegates fixed at construction. They cover a
 * ready callback, listing the known servers, opening the wizard view for one server, deleting one,
 * and adding or updating one, which returns the stored settings entry. All of them are
 * synchronous, so each call blocks its caller until the delegate returns. A delegate left null
 * falls back to the interface's default body through the empty DefaultImplementation.
 */
using System;
using System.Collections.Generic;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.SqlServerWizard;

namespace Misazo.MeldeVan.Module.Views.SqlServerBrowser;

/// <summary>
/// Each member runs the delegate passed for it, or the contract's default body when none is passed.
/// </summary>
public class SqlServerBrowserViewCommand : ISqlServerBrowserViewCommand
{
    private class DefaultImplementation : ISqlServerBrowserViewCommand { }
    private readonly ISqlServerBrowserViewCommand _impl = new DefaultImplementation();

    private readonly Action _viewReady;
    private readonly Func<ISqlServerInfo, ISqlServerWizardView> _getSqlServerWizardView;
    private readonly Func<List<ISqlServerInfo>> _getSqlServers;
    private readonly Action<ISqlServerInfo> _deleteServer;
    /// <summary>
    /// The server type is written with its namespace from Infrastructure.Settings because no using
    /// directive brings it in.
    /// </summary>
    private readonly Func<ISqlServerInfo, Infrastructure.Settings.MeldeVanSettings.Server> _addOrUpdateServer;

    public SqlServerBrowserViewCommand(
        Action? viewReady = null,
        Func<ISqlServerInfo, ISqlServerWizardView>? getSqlServerWizardView = null,
        Func<List<ISqlServerInfo>>? getSqlServers = null,
        Action<ISqlServerInfo>? deleteServer = null,
        Func<ISqlServerInfo, Infrastructure.Settings.MeldeVanSettings.Server>? addOrUpdateServer = null)
    {
        // _impl is set by its field initializer before this body runs, so the fallback method
        // groups bind to a real instance.
        _viewReady = viewReady ?? _impl.ViewReady;
        _getSqlServerWizardView = getSqlServerWizardView ?? _impl.GetSqlServerWizardView;
        _getSqlServers = getSqlServers ?? _impl.GetSqlServers;
        _deleteServer = deleteServer ?? _impl.DeleteServer;
        _addOrUpdateServer = addOrUpdateServer ?? _impl.AddOrUpdateServer;
    }

    public void ViewReady() => _viewReady();
    public ISqlServerWizardView GetSqlServerWizardView(ISqlServerInfo serverInfo) => _getSqlServerWizardView(serverInfo);
    public List<ISqlServerInfo> GetSqlServers() => _getSqlServers();
    public void DeleteServer(ISqlServerInfo serverInfo) => _deleteServer(serverInfo);
    public Infrastructure.Settings.MeldeVanSettings.Server AddOrUpdateServer(ISqlServerInfo serverInfo) => _addOrUpdateServer(serverInfo);
}
