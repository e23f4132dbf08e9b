/*
 * Extension overloads that create an unopened connection from a provider factory and set its
 * connection string from a plain string, a SqlConnectionStringBuilder or an ISqlServerInfo.
 * Opening and disposing the connection are left to the caller.
 */
using System.Data.Common;
using Microsoft.Data.SqlClient;
using Misazo.MeldeVan.Abstractions.Sql;

namespace Misazo.MeldeVan.Database.Extensions;

public static class DbProviderFactoryExtensions
{
    public static DbConnection CreateConnection(this DbProviderFactory dbProviderFactory, string connectionString)
    {
        var connection = dbProviderFactory.CreateConnection();
        connection.ConnectionString = connectionString;
        return connection;
    }

    public static DbConnection CreateConnection(this DbProviderFactory dbProviderFactory,
        SqlConnectionStringBuilder builder)
    {
        var connection = dbProviderFactory.CreateConnection();
        // The builder's ToString output is its assembled connection string text.
        connection.ConnectionString = builder.ToString();
        return connection;
    }

    public static DbConnection CreateConnection(this DbProviderFactory dbProviderFactory,
        ISqlServerInfo serverInfo)
    {
        var connection = dbProviderFactory.CreateConnection();
        // For SqlServerInfo this is the decoded string, with Encrypt=false added when the key is
        // absent.
        connection.ConnectionString = serverInfo.GetConnectionString();
        return connection;
    }
}
