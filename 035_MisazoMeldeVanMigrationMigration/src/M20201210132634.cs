/*
 * Folds Project's boolean connection column into the status column from M20201127104734, then
 * drops the column with its default. The update adds 1 for connected or nonzero-status projects.
 * For example, status 0 with flag 1 becomes 1, status 1 becomes 2, and status 0 with flag 0 stays
 * 0.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20201210132634L)]
    public class M20201210132634 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("Project").Column("GeminiConnected").Exists())
            {
                Execute.Sql(@"UPDATE [Project] SET [GeminiConnectedProjectStatus] = [GeminiConnectedProjectStatus] + 1 WHERE [GeminiConnected] = 1 OR [GeminiConnectedProjectStatus] > 0");
                Delete.DefaultConstraint().OnTable("Project").OnColumn("GeminiConnected");
                Delete.Column("GeminiConnected").FromTable("Project");
            }
        }

        public override void Down()
        {
        }
    }
}
