/*
 * Adds a nullable, unbounded-length string column GeoJsonLocation to BudgetMeasurementItem only
 * when absent, so a rerun changes nothing; Down leaves the schema as is.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20190924124048)]
	public class M20190924124048 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!base.Schema.Table("BudgetMeasurementItem").Column("GeoJsonLocation").Exists())
			{
				base.Create.Column("GeoJsonLocation")
					.OnTable("BudgetMeasurementItem")
					.AsString(int.MaxValue).Nullable();
			}
		}

		public override void Down()
		{
		}
	}
}
