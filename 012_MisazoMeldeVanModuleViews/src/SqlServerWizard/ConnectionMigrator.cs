/*
 * Runs database migration on a chosen SQL Server connection and keeps the user in a fix-and-retry
 * loop until it succeeds. Migrate passes the server's connection string to the inherited Migrator
 * and matches its three-way result. On either error kind it shows a message, reopens the inherited
 * wizard on the same server, and calls Migrate again on whatever the wizard returns.
 */
using System;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Migration;
using OneOf;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Infrastructure.Properties;
using System.Windows.Forms;
using Misazo.MeldeVan.Controls;
using Misazo.MeldeVan.Infrastructure.Settings;

namespace Misazo.MeldeVan.Module.Views.SqlServerWizard;

public class ConnectionMigrator(
    IDatabaseFacade databaseFacade,
    IMigrator migrator,
    IInfrastructureSettings infrastructureSettings)
    : SqlServerWizard(databaseFacade, migrator, infrastructureSettings)
{
    public ISqlServerInfo? Migrate(ISqlServerInfo? server)
    {
        // A null server ends the recursion with null, including a null passed back from ShowWizard
        // during a retry.
        if (server == null)
            return null;

        var connection = server.GetConnectionString();

        return Migrator
            .Migrate(connection)
            .Match<ISqlServerInfo>(
                _ => server,
                (OneOf.Types.Error<string> error) => WithErrorMessage(server, error.Value),
                (OneOf.Types.Error<System.Exception> ex) => WithErrorMessageDialog(server, ex.Value)
            );
    }

    private ISqlServerInfo WithErrorMessage(ISqlServerInfo server, string message)
    {
        XtraMessageBox.Show(message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        return Migrate(ShowWizard(server))!;
    }

    private ISqlServerInfo WithErrorMessageDialog(ISqlServerInfo server, Exception exception)
    {
        // The using declaration keeps this dialog undisposed until the recursive Migrate below has
        // returned.
        using var dialog = new ErrorMessageDialog(exception);
        dialog.Show();
        return Migrate(ShowWizard(server))!;
    }
}
