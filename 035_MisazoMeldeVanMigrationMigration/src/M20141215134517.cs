/*
 * Deletes every ZipCode row, then runs the embedded Zipcode.sql script, so the script's contents
 * replace the old rows.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20141215134517)]
	public class M20141215134517 : FluentMigrator.Migration
	{
		public override void Up()
		{
			Execute.Sql(@"DELETE FROM [ZipCode]");
			Execute.EmbeddedScript("Zipcode.sql");
		}

		public override void Down()
		{
		}

	}
}
