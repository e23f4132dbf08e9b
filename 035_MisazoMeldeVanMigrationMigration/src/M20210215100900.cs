/*
 * Renames BudgetDescription.WorkCodeText to JsonWorkCodeText, but only while the old name still
 * exists, so a rerun does nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20210215100900)]
	public class M20210215100900 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("BudgetDescription").Column("WorkCodeText").Exists())
				Rename.Column("WorkCodeText").OnTable("BudgetDescription").To("JsonWorkCodeText");
		}

		public override void Down()
		{
		}
	}
}
