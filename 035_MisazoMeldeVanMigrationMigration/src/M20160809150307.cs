/*
 * Replaces the string sync markers with nullable DateTime columns: PostsETag gives way to Anchor,
 * and Etag gives way to ExternalModified. Each drop and add is checked on its own, so any mix of
 * old and new columns is handled.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20160809150307)]
	public class M20160809150307 : FluentMigrator.Migration
	{
		public override void Up()
		{
			// PostsETag comes from M20160809150302; this check keeps the drop from failing where
			// it was never created.
			if (Schema.Table("ProjectSyncMetadata").Column("PostsETag").Exists())
				Delete.Column("PostsETag").FromTable("ProjectSyncMetadata");

			if (!Schema.Table("ProjectSyncMetadata").Column("Anchor").Exists())
				Create.Column("Anchor").OnTable("ProjectSyncMetadata").AsDateTime().Nullable();

			if (Schema.Table("BudgetSyncMetadata").Column("Etag").Exists())
				Delete.Column("Etag").FromTable("BudgetSyncMetadata");

			if (!Schema.Table("BudgetSyncMetadata").Column("ExternalModified").Exists())
				Create.Column("ExternalModified").OnTable("BudgetSyncMetadata").AsDateTime().Nullable();
		}

		public override void Down()
		{
		}
	}
}
