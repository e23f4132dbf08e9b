/*
 * Deletes every tbl_ZipCode row and then runs the embedded Zipcode.sql resource. Rows that were
 * already in the table are not kept.
 */
using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130923111051)]
	public class M20130923111051: FluentMigrator.Migration
	{
		public override void Up()
		{
            Execute.Sql(@"DELETE FROM [tbl_ZipCode]");

            Execute.EmbeddedScript("Zipcode.sql");

        }

		public override void Down()
		{
		}
	}
}
