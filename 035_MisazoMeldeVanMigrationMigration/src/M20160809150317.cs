/*
 * Adds a StatusCode column and an Error column to both ProjectSyncMetadata and BudgetSyncMetadata.
 * Each column is checked separately, so a rerun skips whichever columns are already present.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160809150317)]
    public class M20160809150317 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (!Schema.Table("ProjectSyncMetadata").Column("StatusCode").Exists())
            {
                // New rows get the default of 0, whereas every row present when the column is
                // added is rewritten to 200.
                Create.Column("StatusCode").OnTable("ProjectSyncMetadata").AsInt16().WithDefaultValue(0);
                Execute.Sql("UPDATE [ProjectSyncMetadata] SET [StatusCode] = 200"); // 200 OK because Error is NULL by default
            }                
            if (!Schema.Table("ProjectSyncMetadata").Column("Error").Exists())
                Create.Column("Error").OnTable("ProjectSyncMetadata").AsString(int.MaxValue).Nullable();

            if (!Schema.Table("BudgetSyncMetadata").Column("StatusCode").Exists())
            {
                // This follows the same pattern as ProjectSyncMetadata: rows existing at this
                // point are set to 200.
                Create.Column("StatusCode").OnTable("BudgetSyncMetadata").AsInt16().WithDefaultValue(0);
                Execute.Sql("UPDATE [BudgetSyncMetadata] SET [StatusCode] = 200");
            }
            if (!Schema.Table("BudgetSyncMetadata").Column("Error").Exists())
                Create.Column("Error").OnTable("BudgetSyncMetadata").AsString(int.MaxValue).Nullable();
        }

        public override void Down()
        { }
    }
}
