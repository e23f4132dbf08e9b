/*
 * Swaps the SyncWithGemini columns of Project and DefaultProjectSettings for a Sync flag on
 * UserProject.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20160331141446)]
    public class M20160331141446 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("Project").Column("SyncWithGemini").Exists())
            {
                // The default constraint goes first, because a column that a default constraint
                // still depends on cannot be dropped.
                Delete.DefaultConstraint().OnTable("Project").OnColumn("SyncWithGemini");
                Delete.Column("SyncWithGemini").FromTable("Project");
            }

            if (Schema.Table("DefaultProjectSettings").Column("SyncWithGemini").Exists())
            {
                Delete.DefaultConstraint().OnTable("DefaultProjectSettings").OnColumn("SyncWithGemini");
                Delete.Column("SyncWithGemini").FromTable("DefaultProjectSettings");
            }

            if (!Schema.Table("UserProject").Column("Sync").Exists())
            {
                // Default false gives every existing row a value, as a NOT NULL column added to a
                // filled table requires.
                Create.Column("Sync").OnTable("UserProject").AsBoolean().NotNullable().WithDefaultValue(false);
            }
        }

        public override void Down()
        {

        }
    }
}
