/*
 * Adds a nullable GeminiConnectedProjectId column to Project and fills it in for connected
 * projects.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20200710135922, TransactionBehavior.None)]
    public class M20200710135922 : FluentMigrator.Migration
    { 
        public override void Up()
        {
            if (!Schema.Table("Project").Column("GeminiConnectedProjectId").Exists())
            {
                Create.Column("GeminiConnectedProjectId").OnTable("Project").AsGuid().Nullable();
                // Because it sits inside the existence check, this backfill runs only when the
                // column is created, and each connected project then points at its own Id.
                Execute.Sql($"UPDATE [Project] SET [GeminiConnectedProjectId] = [Id] WHERE [GeminiConnected] = 1");
            }
        }

        public override void Down()
        {
        }
    }
}
