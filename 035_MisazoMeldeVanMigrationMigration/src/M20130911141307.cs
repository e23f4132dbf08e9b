/*
 * Sets IsPriceLocked to 0 on every tbl_Budget row. There is no filter, so every existing lock is
 * cleared.
 */
using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130911141307)]
	public class M20130911141307: FluentMigrator.Migration
	{
		public override void Up()
		{
            Execute.Sql(@"UPDATE [tbl_Budget] SET [IsPriceLocked]='0'");
        }

		public override void Down()
		{
		}
	}
}
