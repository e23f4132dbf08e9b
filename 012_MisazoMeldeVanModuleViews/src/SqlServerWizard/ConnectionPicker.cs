/*
 * Chooses which stored SQL Server connection to use, and falls back to a browser view or the
 * wizard when needed. Pick first tries a preferred server without any UI and returns it if its
 * connection check passes. Otherwise it shows the error, and when that was the only server it goes
 * straight to the wizard. With several servers it opens the browser view, whose ServerSelected
 * handler re-checks each chosen server, may route it through the wizard, and writes the outcome
 * into the captured server variable that Pick finally returns.
 */
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Migration;
using Misazo.MeldeVan.Abstractions.Sql;
using System.Linq;
using Misazo.MeldeVan.Infrastructure.Settings;
using Misazo.MeldeVan.Infrastructure.Properties;
using System;
using System.Windows.Forms;
using Misazo.MeldeVan.Module.Views.SqlServerBrowser;

namespace Misazo.MeldeVan.Module.Views.SqlServerWizard;

public class ConnectionPicker(
    IDatabaseFacade databaseFacade,
    IMigrator migrator,
    IInfrastructureSettings infrastructureSettings)
    : SqlServerWizard(databaseFacade, migrator, infrastructureSettings)
{
    public ISqlServerInfo? Pick(IConnectionSettings settings, Guid? serverId = null)
    {
        var servers = settings.GetSqlServers();

        if (servers.Count == 0)
        {
            // With no saved servers the wizard starts without a server, and its result is returned
            // as is.
            return ShowWizard();
        }

        // An explicit serverId wins; otherwise the id of the server in settings.Servers with the
        // latest Accessed value is used, or null when none has one.
        var lastServerId = serverId ?? settings.Servers.Where(c => c.Accessed.HasValue).MaxBy(c => c.Accessed)?.Id;
        // If no id matches and exactly one server exists, that one is tried anyway; with two or
        // more and no match, server stays null and the browser opens directly.
        var server = servers.FirstOrDefault(c => c.Id == lastServerId) ?? (servers.Count == 1 ? servers.First() : null);
        if (server != null)
        {
            var result = DatabaseFacade.CheckConnection(server.GetConnectionString(), 5);
            if (result.TryPickT0(out _, out var error))
            {
                return server;
            }

            ShowConnectionError(server, error.Value);


            // only invalid server to select, first offer wizard to fix
            if (servers.Count == 1)
            {
                return ShowWizard(server);
            }
        }

        var sqlServerBrowserView =
            new SqlServerBrowserPresenter(serverId, new SqlServerBrowserView(new SqlServerBrowserViewCommand()),
                settings, GetSqlServerWizardFactory()).View;


        try
        {
            sqlServerBrowserView.ServerSelected += (s, _) =>
            {
                // The sender is cast directly, so the view must raise this event with an
                // ISqlServerInfo as sender.
                var serverInfo = (ISqlServerInfo)s;

                var connectionChecker = DatabaseFacade.CheckConnection(serverInfo.GetConnectionString(), 5);
                if (connectionChecker.TryPickT0(out var _, out var connectionCheckError))
                {
                    server = serverInfo;
                    return;
                }

                ShowConnectionError(serverInfo, connectionCheckError.Value);

                // The wizard's result, possibly null, replaces server, and a null makes Pick
                // return null below.
                server = ShowWizard(serverInfo);
            };

            if (lastServerId != null)
            {
                sqlServerBrowserView.SelectServer(lastServerId.Value);
            }

            // Leaving the browser with anything but OK returns null, even if server was set by the
            // handler.
            if (sqlServerBrowserView.Show() != DialogResult.OK || server == null)
            {
                return null;
            }

            return server;
        }
        finally
        {
            sqlServerBrowserView?.Dispose();
        }
    }

    /// <summary>
    /// The friendly text names the server, while the raw error text is kept for the dialog's second
    /// button.
    /// </summary>
    private void ShowConnectionError(ISqlServerInfo server, string errorMessage)
    {
        using var dialog = new FailedConnectionDialog();
        dialog.UserFriendlyMessage = string.Format(Resources.CannotConnectToSqlServer, server.Name);
        dialog.ErrorMessage = errorMessage;
        dialog.Show();
    }
}
