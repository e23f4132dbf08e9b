/*
 * Declares the server browser's command contract. Its default members do nothing, or return an
 * empty server list, a new settings entry or a default wizard view.
 */
using System.Collections.Generic;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.CompositeUI.Presentation;
using Misazo.MeldeVan.Generator;
using Misazo.MeldeVan.Module.Views.SqlServerWizard;

namespace Misazo.MeldeVan.Module.Views.SqlServerBrowser;

[DelegatingContractImplementation]
public interface ISqlServerBrowserViewCommand : ICommand
{
    public void ViewReady() {}

    /// <summary>
    /// This default ignores serverInfo.
    /// </summary>
    public ISqlServerWizardView GetSqlServerWizardView(ISqlServerInfo serverInfo = null!) => 
        new SqlServerWizardView(new SqlServerWizardViewCommand());

    public List<ISqlServerInfo> GetSqlServers() => [];

    public void DeleteServer(ISqlServerInfo serverInfo) { }

    public Infrastructure.Settings.MeldeVanSettings.Server AddOrUpdateServer(ISqlServerInfo serverInfo) => new();
}
