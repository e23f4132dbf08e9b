/*
 * Replaces Project's deleted flag with a byte status column. Projects whose flag is 1 get status 1
 * before the flag and its default constraint are removed.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20201127104734L)]
    public class M20201127104734 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if(!Schema.Table("Project").Column("GeminiConnectedProjectStatus").Exists())
            {
                // The default of 0 lets a not-null column be added to a table that already has
                // rows.
                Create.Column("GeminiConnectedProjectStatus").OnTable("Project").AsByte().NotNullable().WithDefaultValue(0);
            }

            if (Schema.Table("Project").Column("IsDeletedFromGeminiConnected").Exists())
            {
                // This update runs even if the status column already existed, as long as the flag
                // column is still present.
                Execute.Sql("UPDATE [Project] SET [GeminiConnectedProjectStatus] = 1 WHERE [IsDeletedFromGeminiConnected] = 1");

                Delete.DefaultConstraint().OnTable("Project").OnColumn("IsDeletedFromGeminiConnected");
                Delete.Column("IsDeletedFromGeminiConnected").FromTable("Project");
            }
        }

        public override void Down()
        {
        }
    }
}
