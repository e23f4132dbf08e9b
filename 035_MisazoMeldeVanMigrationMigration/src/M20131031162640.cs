/*
 * Changes tbl_Project.Name to a nullable string sized with int.MaxValue, which FluentMigrator
 * treats as the largest string type. Down reverts nothing.
 */
using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
    [Migration(20131031162640)]
	public class M20131031162640: FluentMigrator.Migration
	{
		public override void Up()
		{
            Alter.Table("tbl_Project").AlterColumn("Name").AsString(int.MaxValue).Nullable();
		}

		public override void Down()
		{
		}
	}
}
