/*
 * Adds a required IsActive flag to Risk, filling existing rows from their PostNr before the
 * not-null rule is applied.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20201215101500)]
	public class M20201215101500 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("Risk").Column("IsActive").Exists())
			{
				Create.Column("IsActive").OnTable("Risk").AsBoolean().Nullable();
				// The four listed codes get 0 and every other code gets 1; a null PostNr also gets
				// 0, since NOT IN on null is unknown and falls to else.
				Execute.Sql("update Risk set IsActive=case when PostNr not in ('RISK2','RISK3','RISK4','RISK5') then 1 else 0 end");
				Alter.Table("Risk").AlterColumn("IsActive").AsBoolean().NotNullable();
			}
		}

		public override void Down()
		{
		}
	}
}
