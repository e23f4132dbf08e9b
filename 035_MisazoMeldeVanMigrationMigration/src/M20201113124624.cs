/*
 * Renames sync columns in BudgetSyncMetadata and ProjectSyncMetadata: SyncTime becomes
 * DownloadDate and DataSnapshot becomes UploadSnapshot. It adds an UploadDate column seeded from
 * DownloadDate and drops a flag column, with its default, from Budget. The schema checks read the
 * database when Up runs, while the renames, creates and updates are queued and then run in the
 * order written.
 */
using FluentMigrator;
using System;

namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20201113124624L)]
    public class M20201113124624 : FluentMigrator.Migration
    {
        public override void Up()
        {
            if (Schema.Table("BudgetSyncMetadata").Column("SyncTime").Exists())
                Rename.Column("SyncTime").OnTable("BudgetSyncMetadata").To("DownloadDate");

            if (!Schema.Table("BudgetSyncMetadata").Column("UploadDate").Exists())
            {
                Create.Column("UploadDate").OnTable("BudgetSyncMetadata").AsDateTime().Nullable();
                // This update names DownloadDate, so it depends on the rename queued above it. A
                // row with DownloadDate 10:00 gets UploadDate 10:00, and a null DownloadDate
                // leaves UploadDate null.
                Execute.Sql("UPDATE [BudgetSyncMetadata] SET [UploadDate] = [DownloadDate]");
            }

            if (Schema.Table("BudgetSyncMetadata").Column("DataSnapshot").Exists())
                Rename.Column("DataSnapshot").OnTable("BudgetSyncMetadata").To("UploadSnapshot");

            if (Schema.Table("Budget").Column("GeminiConnected").Exists())
            {
                Delete.DefaultConstraint().OnTable("Budget").OnColumn("GeminiConnected");
                Delete.Column("GeminiConnected").FromTable("Budget");
            }

            if (Schema.Table("ProjectSyncMetadata").Column("DataSnapshot").Exists())
                Rename.Column("DataSnapshot").OnTable("ProjectSyncMetadata").To("UploadSnapshot");

            if (Schema.Table("ProjectSyncMetadata").Column("SyncTime").Exists())
                Rename.Column("SyncTime").OnTable("ProjectSyncMetadata").To("DownloadDate");

            if (!Schema.Table("ProjectSyncMetadata").Column("UploadDate").Exists())
            {
                Create.Column("UploadDate").OnTable("ProjectSyncMetadata").AsDateTime().Nullable();
                // The same holds here: the SyncTime rename on ProjectSyncMetadata is queued first,
                // so DownloadDate exists when this update runs.
                Execute.Sql("UPDATE [ProjectSyncMetadata] SET [UploadDate] = [DownloadDate]");
            }
        }

        public override void Down()
        {
        }
    }
}
