/*
 * Fills a Telemetry object through With overloads, taking data from the signed-in user, the
 * application settings, the SQL Server database and the product version. The database overload
 * opens a separate connection for each query through the provider factory. It reads the server
 * version, the data and log file sizes, the recovery model, the tenant and company rows, and the
 * compatibility level and collation. Only the server version query catches its errors, while the
 * other queries let exceptions reach the caller. The username is masked before it is stored.
 */
using System;
using System.Data.Common;
using System.Linq;
using System.Net.Mail;
using Dapper;
using Misazo.MeldeVan.Abstractions.Sql;
using Misazo.MeldeVan.Application.Common.Interfaces;
using Misazo.MeldeVan.Database.Extensions;
using Misazo.MeldeVan.Infrastructure.Logging;
using Misazo.MeldeVan.Infrastructure.Settings;

namespace Misazo.MeldeVan.Infrastructure.Extensions;

public static class LoggingConfigExtensions
{
    public static void With(this Telemetry telemetry, IUser user)
    {
        telemetry.UserId = user.Id;
        // Only a masked form of the username is kept, and it is null when the name is null, empty
        // or not a valid mail address.
        telemetry.Username = GetMaskedAddress(user.Username);
        telemetry.TenantId = user.TenantId;
    }

    public static void With(this Telemetry telemetry, IMeldeVanSettings settings)
    {
        telemetry.Culture = settings.Culture;
        telemetry.LicenseNumber = settings.License?.Number;
    }

    public static void With(this Telemetry telemetry, ISqlServerInfo server, DbProviderFactory dbProviderFactory)
    {
        var connectionString = server.GetConnectionString();
        var (organizationId, tenantName) = GetOrganization(server, dbProviderFactory);
        var (dbCompatibilityLevel, dbCollation) = GetDbInfo(server, dbProviderFactory);

        telemetry.SqlServerVersion = GetSqlServerVersion(connectionString, dbProviderFactory);
        // Set from a literal instead of being queried, unlike the other database fields.
        telemetry.DatabaseVersion = 20251025194039L;
        telemetry.DatabaseSize = GetDbSize(server, dbProviderFactory);
        telemetry.DatabaseLogSize = GetDbLogSize(server, dbProviderFactory);
        telemetry.DatabaseRecoveryMode = GetDbRecoveryMode(server, dbProviderFactory);
        telemetry.GeminiConnectedOrganizationId = organizationId;
        telemetry.CompanyName = GetCompanyName(server, dbProviderFactory);
        telemetry.TenantName = tenantName;
        telemetry.DatabaseCompatibilityLevel = dbCompatibilityLevel;
        telemetry.DatabaseCollation = dbCollation;
    }

    public static void With(this Telemetry telemetry, Semver.SemVersion semVersion)
    {
        telemetry.ProductVersion = semVersion.ToString();
    }

    private static string? GetSqlServerVersion(string connectionString, DbProviderFactory dbProviderFactory)
    {
        // Clearing the initial catalog connects without naming a database, which is enough because
        // the query reads only server-level properties.
        var builder = new Microsoft.Data.SqlClient.SqlConnectionStringBuilder(connectionString) { InitialCatalog = string.Empty };

        using var connection = dbProviderFactory.CreateConnection(builder);
        try
        {
            // Returns the edition, product version and product level as one string joined by
            // spaces, taking the first row.
            return connection
                .Query<string>(
                    "SELECT convert(nvarchar, SERVERPROPERTY('edition'))\r\n\t+' '+ convert(nvarchar, SERVERPROPERTY('productversion'))\r\n\t+' '+ convert(nvarchar, SERVERPROPERTY('productlevel'))",
                    buffered: true)
                .FirstOrDefault();
        }
        catch
        {
            // Query failures give this fixed text, but an exception from CreateConnection, which
            // sits outside the try, still propagates.
            return "Unknown SqlServer version";
        }
    }

    private static string? GetDbSize(ISqlServerInfo server, DbProviderFactory dbProviderFactory)
    {
        using var connection = dbProviderFactory.CreateConnection(server);
        // sys.database_files gives sizes in 8 KB pages, so the page count is multiplied by 8192
        // after a BIGINT conversion that keeps large counts from overflowing int. Type 0 means
        // data files, and only the first row is used, so 1280 pages become 10,485,760 bytes.
        return connection
            .Query("SELECT CONVERT(BIGINT, [Size]) * 8192 AS [Size] FROM sys.database_files WHERE [type] = 0",
                buffered: true)
            .Select(c => Telemetry.BytesToString(c.Size))
            .FirstOrDefault();
    }

    private static string? GetDbLogSize(ISqlServerInfo server, DbProviderFactory dbProviderFactory)
    {
        using var connection = dbProviderFactory.CreateConnection(server);
        // Works the same way as the data size query, but type 1 selects the log file, and only the
        // first such row is taken.
        return connection
            .Query("SELECT CONVERT(BIGINT, [Size]) * 8192 AS [Size] FROM sys.database_files WHERE [type] = 1",
                buffered: true)
            .Select(c => Telemetry.BytesToString(c.Size))
            .FirstOrDefault();
    }

    private static string? GetDbRecoveryMode(ISqlServerInfo server, DbProviderFactory dbProviderFactory)
    {
        using (var connection = dbProviderFactory.CreateConnection(server))
        {
            // Passes the connection's own database name as the parameter, so the result is the
            // recovery model of the connected database, or null when no row comes back.
            return connection.QueryFirstOrDefault<string?>(
                "SELECT DATABASEPROPERTYEX(@Database, 'RECOVERY')",
                new { connection.Database });
        }
    }

    private static string? GetMaskedAddress(string? username)
    {
        var address = GetAddress(username);
        if (address?.User is not null)
        {
            // A user part shorter than 3 characters is fully starred; otherwise only its first and
            // last characters are kept, so "abcdef" becomes "a****f" while "ab" becomes "**".
            return address.User.Length < 3
                ? $"{new string('*', address.User.Length)}@{address.Host}"
                : $"{address.User[0]}{new string('*', address.User.Length - 2)}{address.User[^1]}@{address.Host}";
        }

        return null;
    }

    private static MailAddress? GetAddress(string? address)
    {
        if (string.IsNullOrEmpty(address))
        {
            return null;
        }

        try
        {
            // The MailAddress constructor throws on malformed input, and the catch below turns
            // that into null, so masking quietly yields nothing.
            return new MailAddress(address);
        }
        catch
        {
            return null;
        }
    }

    private static (Guid? OrganizationId, string? TenantName) GetOrganization(ISqlServerInfo server, DbProviderFactory dbProviderFactory)
    {
        using (var connection = dbProviderFactory.CreateConnection(server))
        {
            // Reads only the first Tenant row, and with no rows the default tuple gives null for
            // both values.
            return connection.QueryFirstOrDefault<(Guid?, string?)>("SELECT [OrganizationId], [Name] FROM [Tenant]");
        }
    }

    private static string? GetCompanyName(ISqlServerInfo server, DbProviderFactory dbProviderFactory)
    {
        using var connection = dbProviderFactory.CreateConnection(server);
        // Takes the Name of the first Company row, or null when the table is empty.
        return connection.QueryFirstOrDefault<string?>("SELECT [Name] FROM [Company]");
    }

    private static (string? dbCompatibilityLevel, string? dbCollation) GetDbInfo(ISqlServerInfo server,
        DbProviderFactory dbProviderFactory)
    {
        using var connection = dbProviderFactory.CreateConnection(server);
        // DB_ID() refers to the current database, so the row describes the database the connection
        // opened.
        return connection.QueryFirstOrDefault<(string? dbCompatibilityLevel, string? dbCollation)>(
            "select [compatibility_level], [collation_name] from sys.databases where database_id=DB_ID()");
    }
}
