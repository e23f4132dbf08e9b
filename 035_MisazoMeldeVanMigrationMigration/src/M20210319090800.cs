/*
 * Adds CalculateResources to DefaultProjectSettings, false for every existing row and required
 * from then on.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20210319090800)]
	public class M20210319090800 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("DefaultProjectSettings").Column("CalculateResources").Exists())
			{
				// Adding the column as nullable, filling it and then tightening it avoids adding a
				// not-null column without a default to a table that has rows.
				Create.Column("CalculateResources").OnTable("DefaultProjectSettings").AsBoolean().Nullable();
				Execute.Sql("update [DefaultProjectSettings] set CalculateResources=0");
				Alter.Table("DefaultProjectSettings").AlterColumn("CalculateResources").AsBoolean().NotNullable();
			}
		}

		public override void Down()
		{
		}
	}
}
