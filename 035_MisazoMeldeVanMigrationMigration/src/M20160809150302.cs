/*
 * Adds a nullable PostsETag string column of up to 256 characters to ProjectSyncMetadata unless
 * present; M20160809150307 removes it again.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20160809150302)]
	public class M20160809150302 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("ProjectSyncMetadata").Column("PostsETag").Exists())
			{
				Create.Column("PostsETag").OnTable("ProjectSyncMetadata").AsString(256).Nullable();
			}
		}

		public override void Down()
		{
		}
	}
}
