/*
 * Adds a nullable integer SyncInvoiceNumber column to BudgetMeasurementItem; the existence check
 * makes a rerun skip it instead of failing.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20160809150303)]
	public class M20160809150303 : FluentMigrator.Migration
	{
		public override void Up()
		{
			if (!Schema.Table("BudgetMeasurementItem").Column("SyncInvoiceNumber").Exists())
			{
				Create.Column("SyncInvoiceNumber").OnTable("BudgetMeasurementItem").AsInt32().Nullable();
			}
		}

		public override void Down()
		{
		}
	}
}
