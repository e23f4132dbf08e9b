/*
 * Sets Calculation.Frequency to the string '1' where it is null or empty; Down cannot restore
 * prior values.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20200422160000)]	
	public class M20200422160000 : FluentMigrator.Migration
	{
		public override void Up()
		{
            Execute.Sql("update [Calculation] Set [Frequency]='1' where [Frequency] is null or [Frequency]=''");
        }

		public override void Down()
		{
		}
	}
}
