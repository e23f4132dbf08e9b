/*
 * Checks that a connection string reaches a MeldeVan database with exactly the expected schema
 * version, and returns True or an Error carrying a message. The connection check runs first, then
 * the database-type check, then the version check, and each step stops at its first failure.
 */
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Svc.Interfaces;

namespace Misazo.MeldeVan.Svc.Services;

public class DatabaseValidator(
    IDatabaseFacade databaseFacade
) : IDatabaseValidator
{
    public async Task<OneOf.OneOf<OneOf.Types.True, OneOf.Types.Error<string>>> ValidateDatabaseAsync(
        string connectionString)
    {
        var connectionResult = await databaseFacade.CheckConnectionAsync(
                connectionString,
                5
            )
            .ConfigureAwait(false);

        // A failed connection check returns its own error, so no query is tried against an
        // unreachable server.
        if (connectionResult.TryPickT1(out var errorConnection, out _))
            return errorConnection;

        try
        {
            var isPadmDatabase = await databaseFacade.IsMeldeVanDatabaseAsync(connectionString).ConfigureAwait(false);

            if (!isPadmDatabase)
            {
                // The database name in the message comes from the Initial Catalog part of the
                // connection string.
                var sqlConnection = new Microsoft.Data.SqlClient.SqlConnectionStringBuilder(connectionString);

                return new OneOf.Types.Error<string>(string.Format(
                    Properties.Resources.ErrorNotMeldeVanDb,
                    sqlConnection.InitialCatalog
                ));
            }

            const long requiredDbVersion = 20251025194039;
            var dbVersion = await databaseFacade.GetDbVersionAsync(connectionString).ConfigureAwait(false);

            // Only an exact match passes: an older version such as 20251025194038 fails, and so
            // does any newer one.
            if (dbVersion != requiredDbVersion)
            {
                return new OneOf.Types.Error<string>(string.Format(
                    Properties.Resources.ErrorDbVersionDiffers,
                    dbVersion,
                    requiredDbVersion
                ));
            }
        }
        catch (Exception exception)
        {
            // Exceptions from the type and version queries become Error results; the connection
            // check above sits outside this try.
            return new OneOf.Types.Error<string>(exception.Message);
        }

        return new OneOf.Types.True();
    }
}
