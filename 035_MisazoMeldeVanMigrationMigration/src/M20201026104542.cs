/*
 * Reshapes both sync metadata tables the same way. Metadata becomes DataSnapshot and
 * SourceModified becomes SyncTime, and the StatusCode, Error, Url and Method columns are folded
 * into one JSON-like Conflict text and then dropped. It also drops the SyncMetadata table and a
 * flag column on Project when they exist. Each step has its own schema check, so a partly migrated
 * database only gets the remaining steps.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20201026104542L)]
    public class M20201026104542 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("ProjectSyncMetadata").Column("Metadata").Exists())
                Rename.Column("Metadata").OnTable("ProjectSyncMetadata").To("DataSnapshot");

            if (Schema.Table("ProjectSyncMetadata").Column("SourceModified").Exists())
                Rename.Column("SourceModified").OnTable("ProjectSyncMetadata").To("SyncTime");

            if (!Schema.Table("ProjectSyncMetadata").Column("Conflict").Exists())
            {
                Create.Column("Conflict").OnTable("ProjectSyncMetadata").AsString(Int32.MaxValue).Nullable();
                // Only rows that are not deleted and have a status outside 200–299 get a Conflict
                // value. For example, StatusCode 404 with Error 'Not "found"' becomes
                // {"StatusCode":404,"ErrorMessage":"Not 'found'"}, with double quotes turned into
                // single quotes. Under SQL Server's default settings a null Error makes the whole
                // value null.
                Execute.Sql("UPDATE ProjectSyncMetadata SET Conflict = '{\"StatusCode\":'+ CAST(StatusCode as nvarchar)+',\"ErrorMessage\":\"'+replace(Error,'\"','''')+'\"}' WHERE (StatusCode < 200 OR StatusCode > 299) AND IsDeleted = 0");
                // SQL Server will not drop a column that still has a default constraint, so the
                // constraint goes first.
                Delete.DefaultConstraint().OnTable("ProjectSyncMetadata").OnColumn("StatusCode");
                Delete.Column("StatusCode").FromTable("ProjectSyncMetadata");
                Delete.Column("Error").FromTable("ProjectSyncMetadata");
                // Url and Method are the columns added by M20200907110143.
                Delete.Column("Url").FromTable("ProjectSyncMetadata");
                Delete.Column("Method").FromTable("ProjectSyncMetadata");
            }

            if (Schema.Table("BudgetSyncMetadata").Column("Metadata").Exists())
                Rename.Column("Metadata").OnTable("BudgetSyncMetadata").To("DataSnapshot");

            if (Schema.Table("BudgetSyncMetadata").Column("SourceModified").Exists())
                Rename.Column("SourceModified").OnTable("BudgetSyncMetadata").To("SyncTime");

            if (!Schema.Table("BudgetSyncMetadata").Column("Conflict").Exists())
            {
                Create.Column("Conflict").OnTable("BudgetSyncMetadata").AsString(Int32.MaxValue).Nullable();
                Execute.Sql("UPDATE BudgetSyncMetadata SET Conflict = '{\"StatusCode\":'+ CAST(StatusCode as nvarchar)+',\"ErrorMessage\":\"'+replace(Error,'\"','''')+'\"}' WHERE (StatusCode < 200 OR StatusCode > 299) AND IsDeleted = 0");
                Delete.DefaultConstraint().OnTable("BudgetSyncMetadata").OnColumn("StatusCode");
                Delete.Column("StatusCode").FromTable("BudgetSyncMetadata");
                Delete.Column("Error").FromTable("BudgetSyncMetadata");
                Delete.Column("Url").FromTable("BudgetSyncMetadata");
                Delete.Column("Method").FromTable("BudgetSyncMetadata");
            }

            if (Schema.Table("SyncMetadata").Exists())
                Delete.Table("SyncMetadata");

            if (Schema.Table("Project").Column("PostsGeminiConnected").Exists())
            {
                Delete.DefaultConstraint().OnTable("Project").OnColumn("PostsGeminiConnected");
                Delete.Column("PostsGeminiConnected").FromTable("Project");
            }
        }

        public override void Down()
        {
        }
    }
}
