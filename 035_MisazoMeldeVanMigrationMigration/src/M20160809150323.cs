/*
 * Creates the SyncMetadata table and reshapes the existing sync tables. It renames
 * BudgetSyncMetadata.ExternalModified to SourceModified and ProjectSyncMetadata.Anchor to
 * PostAnchor, and adds ProjectSyncMetadata.SourceModified and
 * BudgetMeasurementItem.IsSourceDeleted. Each step has its own existence check, so the steps run
 * or are skipped independently and a partly updated schema can still be brought forward.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(201608091503_23)]
    public class M20160809150323 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("SyncMetadata").Exists())
            {
                // Created and Modified default to the database's current UTC time and IsDeleted
                // defaults to false, so inserts may leave them out.
                Create.Table("SyncMetadata")
                    .WithColumn("ID").AsGuid().PrimaryKey()
                    .WithColumn("ProjectAnchor").AsDateTime().Nullable()
                    .WithColumn("IsDeleted").AsBoolean().NotNullable().WithDefaultValue(false)
                    .WithColumn("Created").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("Modified").AsDateTime().NotNullable().WithDefault(SystemMethods.CurrentUTCDateTime)
                    .WithColumn("ModifiedBy").AsGuid().Nullable();
            }

            if (Schema.Table("BudgetSyncMetadata").Column("ExternalModified").Exists())
            {
                Rename.Column("ExternalModified").OnTable("BudgetSyncMetadata").To("SourceModified");
            }

            if (Schema.Table("ProjectSyncMetadata").Column("Anchor").Exists())
            {
                Rename.Column("Anchor").OnTable("ProjectSyncMetadata").To("PostAnchor");
            }

            if (!Schema.Table("ProjectSyncMetadata").Column("SourceModified").Exists())
            {
                Create.Column("SourceModified").OnTable("ProjectSyncMetadata")
                    .AsDateTime().Nullable();
            }

            if (!Schema.Table("BudgetMeasurementItem").Column("IsSourceDeleted").Exists())
            {
                // The default lets a NOT NULL bit column be added to a table that already holds
                // rows; SQL Server fills existing rows with 0.
                Create.Column("IsSourceDeleted").OnTable("BudgetMeasurementItem")
                    .AsBoolean().NotNullable().WithDefaultValue(0);
            }
        }

        public override void Down()
        {
        }
    }
}
