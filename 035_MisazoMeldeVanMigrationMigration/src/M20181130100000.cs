/*
 * Drops ResourceBank's IsPublic column after removing its default constraint, which SQL Server
 * requires. The existence check makes repeat runs do nothing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20181130100000)]
	public class M20181130100000 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (Schema.Table("ResourceBank").Column("IsPublic").Exists())
			{
				Delete.DefaultConstraint().OnTable("ResourceBank").OnColumn("IsPublic");
				Delete.Column("IsPublic").FromTable("ResourceBank");
			}
		}
		public override void Down()
		{

		}
	}
}
