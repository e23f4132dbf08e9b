/*
 * Sets PostID to the row's own ID for each tbl_Budget row where PostID is NULL. Rows that already
 * have a PostID are left as they are.
 */
using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20131028153217)]
	public class M20131028153217: FluentMigrator.Migration
	{
		public override void Up()
		{
            Execute.Sql(@"update tbl_Budget set PostID=ID where PostID is null");
        }

		public override void Down()
		{
		}
	}
}
