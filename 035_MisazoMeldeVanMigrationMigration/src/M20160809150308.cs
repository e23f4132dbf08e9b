/*
 * Switches Anchor and ExternalModified, created by the previous migration, to datetime2(4),
 * keeping four fractional-second digits; both stay nullable.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20160809150308)]
	public class M20160809150308 : FluentMigrator.Migration
	{
		public override void Up()
		{
			Execute.Sql("ALTER TABLE [ProjectSyncMetadata] ALTER COLUMN [Anchor] datetime2(4) NULL");
			Execute.Sql("ALTER TABLE [BudgetSyncMetadata] ALTER COLUMN [ExternalModified] datetime2(4) NULL");
		}

		public override void Down()
		{
		}
	}
}
