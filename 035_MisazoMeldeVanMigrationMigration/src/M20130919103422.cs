/*
 * Copies RequestedQuantity into OfferedQuantity for each tbl_Offer row where OfferedQuantity is 0.
 * Rows holding NULL or any nonzero value are not changed.
 */
using FluentMigrator;
using Misazo.MeldeVan.Database;
using Misazo.MeldeVan.Migration.Migrations; 
namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20130919103422)]
	public class M20130919103422: FluentMigrator.Migration
	{
		public override void Up()
		{
            Execute.Sql(@"UPDATE [tbl_Offer] SET [OfferedQuantity]=RequestedQuantity where OfferedQuantity=0");
        }

		public override void Down()
		{
		}
	}
}
