/*
 * Rechecks a SQL Server connection for minimum database permissions and a minimum compatibility
 * level before it is used. Validate loops: each failing check shows an error, reopens the
 * inherited wizard on the same server, and runs both checks again on the wizard's result. It
 * therefore returns only a server that passed both checks, or null once the server it holds is
 * null.
 */
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Migration;
using Misazo.MeldeVan.Infrastructure.Settings;
using DevExpress.XtraEditors;
using Misazo.MeldeVan.Infrastructure.Properties;
using System.Windows.Forms;
using Misazo.MeldeVan.Abstractions.Sql;

namespace Misazo.MeldeVan.Module.Views.SqlServerWizard;

public class ConnectionValidator(
    IDatabaseFacade databaseFacade,
    IMigrator migrator,
    IInfrastructureSettings infrastructureSettings)
    : SqlServerWizard(databaseFacade, migrator, infrastructureSettings)
{
    private const int MinCompatibilityLevel = 130;

    public ISqlServerInfo? Validate(ISqlServerInfo? server)
    {
        while (true)
        {
            if (server == null)
            {
                return null;
            }

            if (!DatabaseFacade.HasMinimalDatabasePermissions(server.GetConnectionString()))
            {
                var errorMessage = MinimalPermissionsErrorMessage(server);
                server = WithErrorMessage(server, errorMessage);
                continue;
            }

            // The returned level is compared with the minimum; for example a level of 120 fails
            // the check below and produces a message naming 120 and 130, then the wizard reopens.
            var compatibilityLevel = DatabaseFacade.EnsureCompatibilityLevel(server.GetConnectionString(), MinCompatibilityLevel);

            if (compatibilityLevel >= MinCompatibilityLevel)
            {
                break;
            }

            var errorMessage2 = CompatibilityLevelErrorMessage(compatibilityLevel, server);
            server = WithErrorMessage(server, errorMessage2);
        }

        return server;
    }

    /// <summary>
    /// Unlike the migrator's retry this does not recurse; the loop in Validate runs both checks
    /// again on the returned server.
    /// </summary>
    private ISqlServerInfo WithErrorMessage(ISqlServerInfo server, string message)
    {
        XtraMessageBox.Show(message, Resources.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
        // Let the user try again
        return ShowWizard(server)!;
    }

    private static string CompatibilityLevelErrorMessage(int level, ISqlServerInfo server)
    {
        return $"Compatibility level {level} for '{server.DatabaseName}' database is lower than the minimum supported version {MinCompatibilityLevel}.";
    }

    private static string MinimalPermissionsErrorMessage(ISqlServerInfo server)
    {
        return $"Missing minimal '{server.DatabaseName}' permissions. Grant fixed-database roles: db_datareader, db_datawriter.";
    }
}
