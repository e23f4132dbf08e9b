/*
 * Runs the embedded DatabaseBackup.sql script unless the server reports itself as Azure SQL.
 */
using Dapper;
using FluentMigrator;
using Microsoft.Data.SqlClient;

namespace Misazo.MeldeVan.Migration.Migrations;

[Migration(20231205121400)]
public class M20231205121400 : FluentMigrator.Migration
{
    public override void Up()
    {
        if (!IsAzure())
        {
            Execute.EmbeddedScript("DatabaseBackup.sql");
        }
    }

    public override void Down()
    {
    }
    private bool IsAzure()
    {
        // Opens a separate connection from the migration's ConnectionString and reads the server's
        // edition; only the exact string "SQL Azure" counts as Azure.
        using (var connection = new SqlConnection(ConnectionString))
        {
            var edition = connection.QuerySingle<string>("SELECT ServerProperty('Edition')");
            return edition == "SQL Azure";
        }
    }
}
