/*
 * Drops the Unit table when it exists; Down is empty, so rolling back does not recreate it.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20181130131300)]
	public class M20181130131300 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if(Schema.Table("Unit").Exists())
			{
				Delete.Table("Unit");
			}
		}

		public override void Down()
		{
		}
	}
}
