/*
 * Renames the sync columns on ProjectSyncMetadata and BudgetSyncMetadata: DownloadDate becomes
 * LastModified, UploadDate becomes OwnedLastModified, and UploadSnapshot becomes Snapshot.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20210113094517)]
	public class M20210113094517 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// Every rename has its own existence check, so a table with only some columns renamed
			// still finishes, and a rerun renames only what remains under an old name.
			if (Schema.Table("ProjectSyncMetadata").Column("DownloadDate").Exists())
				Rename.Column("DownloadDate").OnTable("ProjectSyncMetadata").To("LastModified");

			if (Schema.Table("ProjectSyncMetadata").Column("UploadDate").Exists())
				Rename.Column("UploadDate").OnTable("ProjectSyncMetadata").To("OwnedLastModified");

			if (Schema.Table("BudgetSyncMetadata").Column("DownloadDate").Exists())
				Rename.Column("DownloadDate").OnTable("BudgetSyncMetadata").To("LastModified");

			if (Schema.Table("BudgetSyncMetadata").Column("UploadDate").Exists())
				Rename.Column("UploadDate").OnTable("BudgetSyncMetadata").To("OwnedLastModified");

			// The snapshot renames are independent of the date renames above.
			if (Schema.Table("ProjectSyncMetadata").Column("UploadSnapshot").Exists())
				Rename.Column("UploadSnapshot").OnTable("ProjectSyncMetadata").To("Snapshot");

			if (Schema.Table("BudgetSyncMetadata").Column("UploadSnapshot").Exists())
				Rename.Column("UploadSnapshot").OnTable("BudgetSyncMetadata").To("Snapshot");
		}

		public override void Down()
		{
		}
	}
}
