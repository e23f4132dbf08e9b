/*
 * Renames OutgoingInvoiceItem.CorrectedQuantity to MeasurementsQuantity with no existence check,
 * so the old name must still be present.
 */
using FluentMigrator;

namespace Misazo.MeldeVan.Migration.Migrations
{
	[Migration(20210429152400)]
	public class M20210429152400 : FluentMigrator.Migration
	{
		public override void Up()
		{
			Rename.Column("CorrectedQuantity").OnTable("OutgoingInvoiceItem").To("MeasurementsQuantity");
		}

		public override void Down()
		{
		}
	}
}
