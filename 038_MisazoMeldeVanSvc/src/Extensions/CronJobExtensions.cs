using Microsoft.Data.SqlClient;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Logging;
using Misazo.MeldeVan.Abstractions.Data;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Database.Interfaces;
using Misazo.MeldeVan.Data;
using Misazo.MeldeVan.Data.Extensions;
using Misazo.MeldeVan.Svc.Configuration.Models;
using Misazo.MeldeVan.Svc.Visma.Data;

namespace Misazo.MeldeVan.Svc.Extensions;

/// <summary>
/// Builds database context factories and telemetry properties from cron job settings, checking the
/// target database first.
/// </summary>
public static class CronJobExtensions
{
    // UpdateVersion: Must be updated when a script updates ProAdmconfiguration.CompatibleDbVersion
    // Similar code as in: Misazo.MeldeVan.App.cs.All\MeldeVan.Ui\Src\Interop\DatabaseVersionChecker.cs
    private const long ActualVersion = 20251025194039L;

    /// <summary>
    /// Creates instance of application database context factory.
    /// </summary>
    /// <param name="settings">The cron job settings from which database connection string is retrieved.</param>
    /// <param name="loggerFactory">The ILoggerFactory instance.</param>
    /// <param name="databaseFacade">The IDatabaseFacade instance.</param>
    /// <returns>An instance of <see cref="IApplicationDbContextFactory"/>.</returns>
    /// <exception cref="Exception">Thrown if the connection string is not set, it's not a MeldeVan database or doesn't have compatible version.</exception>
    public static IApplicationDbContextFactory GetApplicationDbContextFactory(this CronJob settings, ILoggerFactory loggerFactory, IDatabaseFacade databaseFacade)
    {
        // Checks run in order: a non-empty connection string, then that it is a MeldeVan database,
        // then an exact version match.
        var databaseConnectionString = settings.ConnectionString;

        if (string.IsNullOrEmpty(databaseConnectionString))
        {
            throw new Exception(Properties.Resources.ErrorConnectionString);
        }

        if (!databaseFacade.IsMeldeVanDatabase(databaseConnectionString))
        {
            // The string is parsed only to name the catalog in the message, so an invalid string
            // fails here with a parse error instead.
            SqlConnectionStringBuilder connectionString = new(databaseConnectionString);
            throw new Exception(string.Format(Properties.Resources.ErrorNotMeldeVanDb, connectionString.InitialCatalog));
        }

        var databaseVersion = databaseFacade.GetDbVersion(databaseConnectionString);
        // Requires exact equality: a newer database is rejected just like an older one.
        if (ActualVersion != databaseVersion)
        {
            throw new Exception(string.Format(Properties.Resources.ErrorDbVersionDiffers, databaseVersion, ActualVersion));
        }

        // Contexts from this factory use the soft-delete filter, so soft-deleted rows are hidden
        // from queries.
        return new SqlServerInfo(databaseConnectionString).GetApplicationDbContextFactory<DataContextWithSoftDeleteFilter>(loggerFactory);
    }

    /// <summary>
    /// Creates instance of <see cref="IDbContextFactory{TContext}"/>.
    /// </summary>
    /// <param name="settings">The cron job settings from which connection string is retrieved.</param>
    /// <param name="loggerFactory">The ILoggerFactory instance.</param>
    /// <returns>An instance of <see cref="IDbContextFactory{TContext}"/>.</returns>
    /// <exception cref="Exception">Thrown if the connection string is not set.</exception>
    public static IDbContextFactory<VismaDbContext> GetVismaDbContextFactory(this VismaCronJob settings, ILoggerFactory loggerFactory)
    {
        // No MeldeVan or version check here; only an empty string is rejected.
        if (string.IsNullOrEmpty(settings.VismaConnectionString))
        {
            throw new Exception(Properties.Resources.ErrorConnectionString);
        }

        return new SqlServerInfo(settings.VismaConnectionString).GetDbContextFactory<VismaDbContext>(loggerFactory);
    }

    /// <summary>
    /// Gets the telemetry properties.
    /// </summary>
    /// <param name="settings">The cron job settings.</param>
    /// <param name="loggerFactory">The ILoggerFactory instance.</param>
    /// <param name="databaseFacade">The IDatabaseFacade instance.</param>
    /// <returns>Telemetry properties used for logging.</returns>
    public static async Task<Dictionary<string, string>> GetTelemetryPropertiesAsync(this CronJob settings, ILoggerFactory loggerFactory, IDatabaseFacade databaseFacade)
    {
        // Applies the same validation as GetApplicationDbContextFactory, so an incompatible
        // database throws before any query.
        var dbContext = await settings.GetApplicationDbContextFactory(loggerFactory, databaseFacade).CreateDbContextAsync().ConfigureAwait(false);
        await using (dbContext.ConfigureAwait(false))
        {
            // FirstAsync throws when there is no tenant row, while a missing company below only
            // gives a null name.
            var tenant = await dbContext.Tenant.Select(c => new { c.Id, c.Name }).FirstAsync().ConfigureAwait(false);
            var companyName = await dbContext.Company.Select(c => c.Name).FirstOrDefaultAsync().ConfigureAwait(false);
            // CompanyName may be null if the database has no company row.
            return new()
            {
                { "TenantId", tenant.Id.ToString() },
                { "TenantName", tenant.Name },
                { "CompanyName", companyName },
                { "CronExpression", settings.CronExpression },
            };
        }
    }
}
