/*
 * Reads the single database identifier stored in a SQL Server database's ServiceBusInfo table. It
 * copies the connection string with a two-second connect timeout, creates a DataContext through a
 * factory, and disposes the context when the query finishes.
 */
using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Data.Extensions;
using Misazo.MeldeVan.Svc.Interfaces;

namespace Misazo.MeldeVan.Svc.Services;

public class DatabaseIdentifier(ILoggerFactory loggerFactory) : IDatabaseIdentifier
{
    public async Task<Guid> GetIdentityAsync(string connectionString)
    {
        var connectionStringBuilder = new SqlConnectionStringBuilder(connectionString) {
            ConnectTimeout = 2
        };

        var context = await new SqlServerInfo(connectionStringBuilder.ToString())
            .GetApplicationDbContextFactory<DataContext>(loggerFactory)
            .CreateDbContextAsync()
            .ConfigureAwait(false);

        await using var contextDisposable = context.ConfigureAwait(false);

        // SingleAsync throws when the table holds no rows or more than one.
        return await context.ServiceBusInfo
            .Select(e => e.DatabaseId)
            .SingleAsync()
            .ConfigureAwait(false);
    }
}
