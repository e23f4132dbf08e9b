/*
 * Reloads ZipCode: it deletes every existing row, then runs the embedded Zipcode.sql script so its
 * rows replace them.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[MigrationAttribute(2021_09_20_15_26_00)]
	public class M20210920152600 : FluentMigrator.Migration
	{
		public override void Up()
		{
			Execute.Sql("DELETE FROM [ZipCode]");
			Execute.EmbeddedScript("Zipcode.sql");
		}
		public override void Down()
		{
		}
	}
}
