/*
 * Moves every MeasurementItem with status 4 to status 6 and leaves all other statuses alone.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20210429141100)]
	public class M20210429141100 : FluentMigrator.Migration
	{
		public override void Up()
		{
			Execute.Sql("update MeasurementItem set MeasurementStatus=6 where MeasurementStatus=4");
		}

		public override void Down()
		{
		}
	}
}
